/*
 * Drives the quick status strip of a connected device: seven items, three of the Alrinia category
 * and four of the Namur category, each tied to one process data identifier. Values the device
 * pushes unasked set an item's Active flag, and the diagnosis selection parameter decides which
 * category is visible, read once or subscribed to depending on device support. Acknowledging an
 * item leads the user to the device status section of the configuration panel, offering a
 * configuration download first when no configuration is open. StartMonitoring attaches the push
 * handler, so pushed values are handled only after it has run.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
  public class DeviceInfoViewModel : ViewModelBase
  {
    #region Attributes

    /// <summary>
    /// Identifiers of the seven status process data items, computed once when the type is first
    /// used.
    /// </summary>
    public static string AlriniaWarningId = DataObjectHelper.GetIdentifier(ProcDataId.PZD_78_Warning);
    public static string AlriniaErrorId = DataObjectHelper.GetIdentifier(ProcDataId.PZD_79_Error);
    public static string AlriniaNotReadyRemoteId = DataObjectHelper.GetIdentifier(ProcDataId.PZD_80_AlriniaNotReadyRemote);
    public static string NamurOutOfSpecId = DataObjectHelper.GetIdentifier(ProcDataId.PZD_83_NamurOutOfSpec);
    public static string NamurCheckFunctionId = DataObjectHelper.GetIdentifier(ProcDataId.PZD_84_NamurCheckFunction);
    public static string NamurMaintenanceId = DataObjectHelper.GetIdentifier(ProcDataId.PZD_85_NamurMaintenance);
    public static string NamurFailureId = DataObjectHelper.GetIdentifier(ProcDataId.PZD_86_NamurFailure);

    #endregion

    #region Properties

    public ObservableCollection<DeviceStatusQuickInfoItem> DeviceStatusQuickInfoItems { get; }

    public PhysicalDeviceViewModel PhysicalDeviceViewModel { get; }

    public RelayCommand<DeviceStatusQuickInfoItem> AcknowledgeStatusCommand { get; }

    #endregion

    #region CTor

    public DeviceInfoViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
    {
      PhysicalDeviceViewModel = physicalDeviceViewModel;

      AcknowledgeStatusCommand = new RelayCommand<DeviceStatusQuickInfoItem>(AcknowledgeStatus);

      // The list order here is the order the items are shown: not ready remote, warning and error
      // for Alrinia, then the four Namur states.
      DeviceStatusQuickInfoItems = new ObservableCollection<DeviceStatusQuickInfoItem>
      {
        new DeviceStatusQuickInfoItem(DataObjectHelper.GetIdentifier(ProcDataId.PZD_80_AlriniaNotReadyRemote), DiagnosisCategory.Alrinia),
        new DeviceStatusQuickInfoItem(DataObjectHelper.GetIdentifier(ProcDataId.PZD_78_Warning), DiagnosisCategory.Alrinia),
        new DeviceStatusQuickInfoItem(DataObjectHelper.GetIdentifier(ProcDataId.PZD_79_Error), DiagnosisCategory.Alrinia),

        new DeviceStatusQuickInfoItem(DataObjectHelper.GetIdentifier(ProcDataId.PZD_83_NamurOutOfSpec), DiagnosisCategory.Namur),
        new DeviceStatusQuickInfoItem(DataObjectHelper.GetIdentifier(ProcDataId.PZD_84_NamurCheckFunction), DiagnosisCategory.Namur),
        new DeviceStatusQuickInfoItem(DataObjectHelper.GetIdentifier(ProcDataId.PZD_85_NamurMaintenance), DiagnosisCategory.Namur),
        new DeviceStatusQuickInfoItem(DataObjectHelper.GetIdentifier(ProcDataId.PZD_86_NamurFailure), DiagnosisCategory.Namur)
      };
    }

    #endregion

    #region Methods

    /// <summary>
    /// Two paths reach the same end, the status entry for this item selected and expanded: directly
    /// when the configuration panel is already open, or after the user confirms a download when it
    /// is not.
    /// </summary>
    private async void AcknowledgeStatus(DeviceStatusQuickInfoItem item)
    {
      var configVm = PhysicalDeviceViewModel.DeviceConfigVM;

      if (configVm.IsOpened)
      {
        // A hidden but opened panel is shown again first, so the selection below is visible.
        if (configVm.IsHidden)
        {
          PhysicalDeviceViewModel.ShowConfiguration();
        }

        if (!configVm.DeviceStatusOpened)
        {
          configVm.ShowHideDeviceStatusAsync(true);
        }

        configVm.IsActive = true;
        configVm.DeviceStatusViewModel.SelectAndExpand(item.ProcDataId);
      }
      else
      {
        // The default button is OK; any other answer, including closing the box, leaves without
        // downloading.
        if (MessageBoxEx.Show(
              Application.Current.MainWindow,
              SoftwareTexts.T_DeviceInfoViewModel_ForDetailsDownloadConfig,
              SoftwareTexts.T_DeviceInfoViewModel_ConfigDownload,
              MessageBoxButton.OKCancel,
              MessageBoxImage.Question,
              MessageBoxResult.OK) != MessageBoxResult.OK)
        {
          return;
        }

        // When the download command cannot run, the method returns silently after the user has
        // already confirmed.
        if (!PhysicalDeviceViewModel.DownloadConfigCmd.CanExecute(null))
        {
          return;
        }

        PhysicalDeviceViewModel.DownloadAndShowConfiguration();
        configVm.ShowHideDeviceStatusAsync(true);
        configVm.DeviceStatusViewModel.SelectAndExpand(item.ProcDataId);
      }
    }

    /// <summary>
    /// Handles values the device sends unasked; protocols without a data object are ignored.
    /// </summary>
    private void RenlanixServiceOnUnrequestedProtocolReceived(object sender, ServiceEventArgs e)
    {
      if (e.Protocol?.DataObject == null)
      {
        return;
      }

      // A pushed diagnosis selection changes which category of items is visible, not any item's
      // state.
      if (e.Protocol.DataObject.ID == DataObjectHelper.GetIdentifier(ParameterId.PRM_2418_DiagnosisSelection))
      {
        UpdateDeviceStatusQuickInfoItems(e.Protocol.ResponseValue);
      }
      else
      {
        // Matched by identifier; the seven identifiers are distinct, so at most one item is found,
        // and values for other data objects are ignored.
        var deviceStatusQuickInfoItem = DeviceStatusQuickInfoItems.SingleOrDefault(x => x.ProcDataId == e.Protocol.DataObject.ID);
        if (deviceStatusQuickInfoItem != null)
        {
          // On an error the item keeps its previous state.
          if (!e.Error)
          {
            // Only the exact string "1" turns an item on; "0", null or any other text turns it
            // off.
            deviceStatusQuickInfoItem.Active = (e.Protocol.ResponseValue == "1");
          }
        }
      }
    }

    /// <summary>
    /// Listens to the values the device pushes and asks the device to report each status item that
    /// its data definition holds, so the items follow the device without polling.
    /// </summary>
    public async Task StartMonitoring()
    {
      var renlanixService = PhysicalDeviceViewModel.RenlanixService;

      // Detached first, so a repeated start never handles a report twice.
      renlanixService.UnrequestedProtocolReceived -= RenlanixServiceOnUnrequestedProtocolReceived;
      renlanixService.UnrequestedProtocolReceived += RenlanixServiceOnUnrequestedProtocolReceived;

      foreach (var deviceStatusQuickInfoItem in DeviceStatusQuickInfoItems)
      {
        // Items whose identifier the device's data definition does not know are skipped; the
        // remaining registrations run one after another in list order.
        if (renlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(deviceStatusQuickInfoItem.ProcDataId) != null)
        {
          await renlanixService.WriteMonitoringAsync(deviceStatusQuickInfoItem.ProcDataId, true);
        }
      }
    }

    /// <summary>
    /// Does nothing when the diagnosis selection parameter is unknown to the data definition. When
    /// the device supports parameter subscription, it registers monitoring only on a first connect,
    /// and later values arrive through the push handler; otherwise it reads the value once and
    /// applies it.
    /// </summary>
    public async Task UpdateDiagnosisCategory(bool reconnected)
    {
      var proccesData = PhysicalDeviceViewModel.RenlanixService.DataDefinitionService.DataObjectRepository.Get(DataObjectHelper.GetIdentifier(ParameterId.PRM_2418_DiagnosisSelection));
      if (proccesData != null)
      {
        // Item names switch to the device's alternative text type before visibility is set.
        DeviceStatusQuickInfoItems.ForEach(x => x.Name.UpdateAlternativeTextType(PhysicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.AlternativeTextType));
        if (PhysicalDeviceViewModel.RenlanixDeviceInfoService.IsParameterSubscriptionSupported)
        {
          if (!reconnected)
          {
            await PhysicalDeviceViewModel.RenlanixService.WriteMonitoringAsync((int)ParameterId.PRM_2418_DiagnosisSelection, DataObjectType.ProcessData, true);
          }
        }
        else
        {
          var response = await PhysicalDeviceViewModel.RenlanixService.ReadDataObjectAsync((int)ParameterId.PRM_2418_DiagnosisSelection, DataObjectType.ProcessData);
          // A failed read leaves the current visibility unchanged.
          if (response.Error)
          {
            return;
          }
          UpdateDeviceStatusQuickInfoItems(response.Value);
        }
      }

      proccesData = PhysicalDeviceViewModel.RenlanixService.DataDefinitionService.DataObjectRepository.Get(DataObjectHelper.GetIdentifier(ParameterId.PRM_2418_DiagnosisSelection));
    }

    /// <summary>
    /// "0" shows only Alrinia items and "1" shows only Namur items. Any other value, including
    /// null, shows all seven.
    /// </summary>
    private void UpdateDeviceStatusQuickInfoItems(string diagnosisCategory)
    {
      switch (diagnosisCategory)
      {
        case "0": // Alrinia
          foreach (var deviceStatusQuickInfoItem in DeviceStatusQuickInfoItems)
          {
            // Example: "0" hides the four Namur items and shows the three Alrinia items.
            deviceStatusQuickInfoItem.IsHidden = ((deviceStatusQuickInfoItem.DiagnosisCategory != DiagnosisCategory.Alrinia));
          }
          break;
        case "1": // Namur
          foreach (var deviceStatusQuickInfoItem in DeviceStatusQuickInfoItems)
          {
            deviceStatusQuickInfoItem.IsHidden = !((deviceStatusQuickInfoItem.DiagnosisCategory == DiagnosisCategory.Namur));
          }
          break;
        default:
          foreach (var deviceStatusQuickInfoItem in DeviceStatusQuickInfoItems)
          {
            deviceStatusQuickInfoItem.IsHidden = false;
          }
          break;
      }

    }

    #endregion
  }
}
