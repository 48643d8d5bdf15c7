/*
 * Manages the panels of one device tab: a journal panel opened at construction, device
 * configuration, event log and chart viewer panels opened from snapshot files or datasets, and an
 * optional physical device panel. The open methods share `_renlanixDeviceInfoService`, and the
 * last one to run decides which service is disposed with the tab. Every change to `Children`
 * recomputes `PhysicalDeviceViewModel` and `HasPhysicalDevice`, and closes the tab once its last
 * document panel is removed while no physical device is present. Child open and close events are
 * turned into usage statistics. Closing first awaits a disconnect of a connected physical device,
 * and disposing deletes registered temp folders.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.Settings;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.DataObjectMonitor;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Settings;
using Alrinia.FX.App.CDT2.Ui.Journal;
using Alrinia.FX.App.CDT2.Ui.LiveView;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using Alrinia.FX.App.CDT2.Ui.MaintenanceInfo;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using Alrinia.FX.App.CDT2.Ui.SpecialMotors.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
  /// <summary>
  /// Layout view model for one device tab, built on `PanelViewModelCollection`, whose `Children`
  /// holds the open panels.
  /// </summary>
  public class DeviceLayoutViewModel : PanelViewModelCollection
  {
    /// <summary>
    /// Overwritten by `OpenFiles`, `OpenDeviceConfigFile` and `OpenDeviceConfig`. `OpenFiles` may
    /// set it to null. Only the last value is disposed in `OnDispose`.
    /// </summary>
    private RenlanixDeviceInfoService _renlanixDeviceInfoService;
    /// <summary>
    /// Passed to `RenlanixDeviceInfoService.CreateAlriniaDeviceFromDataset` when a device is built
    /// from a dataset.
    /// </summary>
    public IUserInfoManager _userInfoManager { get; }

    public JournalViewModel JournalViewModel { get; }

    public string FirmwareVersion
    {
      get => GetProperty(() => FirmwareVersion);
      set => SetProperty(() => FirmwareVersion, value);
    }

    public ProductType ProductType
    {
      get => GetProperty(() => ProductType);
      private set => SetProperty(() => ProductType, value);
    }

    public int? Variant
    {
      get => GetProperty(() => Variant);
      private set => SetProperty(() => Variant, value);
    }

    public string OrderNumber
    {
      get => GetProperty(() => OrderNumber);
      protected set => SetProperty(() => OrderNumber, value);
    }

    public string SerialNumber
    {
      get => GetProperty(() => SerialNumber);
      protected set => SetProperty(() => SerialNumber, value);
    }

    public string DeviceTag
    {
      get => GetProperty(() => DeviceTag);
      set => SetProperty(() => DeviceTag, value);
    }

    public bool IsSelected
    {
      get => GetProperty(() => IsSelected);
      set => SetProperty(() => IsSelected, value);
    }

    public bool HasPhysicalDevice
    {
      get => GetProperty(() => HasPhysicalDevice);
      private set => SetProperty(() => HasPhysicalDevice, value);
    }

    public PhysicalDeviceViewModel PhysicalDeviceViewModel
    {
      get => GetProperty(() => PhysicalDeviceViewModel);
      private set => SetProperty(() => PhysicalDeviceViewModel, value);
    }

    public bool ShowDeviceInfoInFullScreen
    {
      get => GetProperty(() => ShowDeviceInfoInFullScreen);
      set => SetProperty(() => ShowDeviceInfoInFullScreen, value);
    }

    /// <summary>
    /// Folders registered through `AddTempFolderPath`. They are deleted recursively when the view
    /// model is disposed.
    /// </summary>
    private readonly List<string> _tempFolderPathList = new List<string>();

    public override string TargetName { get; set; } = "LayoutHostMain";

    /// <summary>
    /// The handlers are attached before the journal is opened, so adding it already runs
    /// `ChildrenOnCollectionChanged`. `UpdateUsageStatistics` ignores the journal because it is not
    /// one of the mapped panel types.
    /// </summary>
    private DeviceLayoutViewModel(IUserInfoManager userInfoManager)
    {
      ChildOpened += OnChildOpened;
      ChildClosed += OnChildClosed;
      _userInfoManager = userInfoManager;
      JournalViewModel = new JournalViewModel();
      Children.CollectionChanged += ChildrenOnCollectionChanged;
      OpenPanel(JournalViewModel, ignorePermission: !ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanShowJournal);
      JournalViewModel.PropertyChanged += JournalViewModelOnPropertyChanged;
      UpdateHasPhysicalDevice();
    }

    /// <summary>
    /// Descriptive properties are set only after the shared constructor has opened the journal
    /// panel.
    /// </summary>
    public DeviceLayoutViewModel(string displayName,
      string serialNumber,
      ProductType productType,
      int? variant,
      IUserInfoManager userInfoManager) : this(userInfoManager)
    {
      DisplayName = displayName;
      SerialNumber = serialNumber;
      ProductType = productType;
      Variant = variant;
    }

    /// <summary>
    /// Detaches handlers and disposes the current device service before the base cleanup, then
    /// deletes the temp folders.
    /// </summary>
    protected override void OnDispose()
    {
      ChildOpened -= OnChildOpened;
      ChildClosed -= OnChildClosed;
      JournalViewModel.PropertyChanged -= JournalViewModelOnPropertyChanged;
      _renlanixDeviceInfoService?.Dispose();
      base.OnDispose();

      foreach (var folder in _tempFolderPathList)
      {
        try
        {
          // Deletes recursively. Any failure is swallowed so the remaining folders are still
          // attempted.
          Directory.Delete(folder, true);
        }
        catch (Exception)
        {
        }
      }
    }

    /// <summary>
    /// Null or empty paths are ignored. A duplicate path is stored twice, and the second delete
    /// fails silently.
    /// </summary>
    public void AddTempFolderPath(string tempFolderPath)
    {
      if (string.IsNullOrEmpty(tempFolderPath))
      {
        return;
      }

      _tempFolderPathList.Add(tempFolderPath);
    }

    /// <summary>
    /// Delegates to `OpenDeviceConfigFile` and discards the returned panel, which is null on
    /// failure.
    /// </summary>
    public async Task OpenFile(FileDatasetRenlanix dataset, RecentFilesService recentFilesService, CDT2Settings cdt2Settings)
    {
      await OpenDeviceConfigFile(dataset, recentFilesService, cdt2Settings);
    }

    /// <summary>
    /// Splits the snapshot entries by `ControlFileType` and handles chart files, then event log
    /// files, then device config files. Chart and event log files need the matching permission.
    /// `fileName` is passed on as the origin file name of each panel.
    /// </summary>
    public async Task OpenFiles(List<SnapshotDetailFile> fileNameDict, RecentFilesService recentFilesService, CDT2Settings cdt2Settings, string fileName = null, RenlanixDeviceInfoService renlanixDeviceInfoService = null)
    {
      // Stored even when null, which replaces any earlier service.
      _renlanixDeviceInfoService = renlanixDeviceInfoService;
      var chartViewerFileList = fileNameDict.Where(x => x.ControlFileType == ControlFileType.ChartFile).Select(x => x.FileName).ToList();
      if (chartViewerFileList.Any() && ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.HasChartViewerAccess)
      {
        // All chart files share one chart viewer panel.
        OpenChartViewerFiles(chartViewerFileList.ToArray(), fileName);
      }

      var eventLogViewerFileList = fileNameDict.Where(x => x.ControlFileType == ControlFileType.EventLogFile).Select(x => x.FileName).ToList();
      if (eventLogViewerFileList.Any() && ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.HasELVAccess)
      {
        foreach (var eventLogViewerFile in eventLogViewerFileList)
        {
          // Each event log gets its own panel, loaded one after another. Without a service the
          // data definition version is null.
          await OpenEventLogViewerFile(eventLogViewerFile, fileName, renlanixDeviceInfoService?.DefinitionService.LoadedVersion);
        }
      }

      var deviceConfigFileList = fileNameDict.Where(x => x.ControlFileType == ControlFileType.DeviceConfigFile).Select(x => x.FileName).ToList();
      if (deviceConfigFileList.Any())
      {
        foreach (var deviceConfigFile in deviceConfigFileList)
        {
          FileDatasetRenlanix dataset;
          try
          {
            // Deserializes the XML file into a dataset. A file that fails to parse is skipped
            // without any message.
            dataset = XmlHelper.DeserializeObject<FileDatasetRenlanix>(deviceConfigFile);
          }
          catch (Exception)
          {
            continue;
          }

          if (dataset != null)
          {
            // With a given service, each config file reuses it: reset to defaults, fill from the
            // dataset without validation, then open a panel. Two files therefore produce two
            // panels on the same service. Without a service, `OpenDeviceConfigFile` builds a new
            // service per file.
            if (renlanixDeviceInfoService != null)
            {
              renlanixDeviceInfoService.DefinitionService.SetDefaultValues();
              renlanixDeviceInfoService.DefinitionService.SetValuesFromDataset(dataset, validate: false, isFileLoading: true);
              this.OpenDeviceConfig(renlanixDeviceInfoService, recentFilesService, cdt2Settings, fileName);
            }
            else
            {
              await OpenDeviceConfigFile(dataset, recentFilesService, cdt2Settings, fileName);
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds a device service from the dataset and opens its configuration panel. A
    /// `FileNotFoundException` shows the "no valid actuator type" text, and any other exception
    /// shows its message. In both cases the error is logged and null is returned without opening a
    /// panel.
    /// </summary>
    public async Task<DeviceDocumentPanelViewModel> OpenDeviceConfigFile(FileDatasetRenlanix dataset, RecentFilesService recentFilesService, CDT2Settings cdt2Settings, string snapshotFileName = null, bool ignoreMwgParameter = false)
    {
      try
      {
        _renlanixDeviceInfoService = await RenlanixDeviceInfoService.CreateAlriniaDeviceFromDataset(dataset, _userInfoManager, ignoreMwgParameter);
      }
      catch (FileNotFoundException ex)
      {
        Log.Error(ex);
        MessageBoxEx.ShowError(Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_MainLayoutViewModel_OpenDeviceConfiguration_NoValidActuatorTypeFound);
        return null;
      }
      catch (Exception ex)
      {
        Log.Error(ex);
        MessageBoxEx.ShowError(ex.Message);
        return null;
      }

      // Must run before `OpenDeviceConfig`, because the new panel receives `DisplayName` in its
      // constructor. For example, type name "A" and tag "T1" give "A - T1".
      DisplayName = _renlanixDeviceInfoService.DeviceTypeName + " - " + _renlanixDeviceInfoService.DefinitionService.DeviceTag;
      return this.OpenDeviceConfig(_renlanixDeviceInfoService, recentFilesService, cdt2Settings, snapshotFileName);
    }

    /// <summary>
    /// Stores the service, creates a configuration panel with the current `DisplayName`, opens it,
    /// switches to it and returns it.
    /// </summary>
    public DeviceConfigViewModel OpenDeviceConfig(RenlanixDeviceInfoService renlanixDeviceInfoService, RecentFilesService recentFilesService, CDT2Settings cdt2Settings, string fileName = null)
    {
      _renlanixDeviceInfoService = renlanixDeviceInfoService;

      var deviceConfigViewModel = new DeviceConfigViewModel(DisplayName, renlanixDeviceInfoService, recentFilesService, cdt2Settings, fileName);
      this.OpenPanel(deviceConfigViewModel, switchToPanel: true);
      return deviceConfigViewModel;
    }

    public async Task OpenEventLogViewerFile(string fileNameToOpen, string fileNameOrigin, string dataDefVersion = null)
    {
      // Menu bar hidden, status bar shown, and the origin file name is kept for display in the
      // panel.
      var eventLogViewerViewModel = new EventLogViewerViewModel(new EventLogViewerSettings
      {
        ShowMenuBar = false,
        ShowStatusBar = true,
        OriginFileName = fileNameOrigin,
      }, ViewModelLocator.Instance.MainViewModel.User.PermissionService);

      // Assigned through the type name, so it is shared by all event log viewers.
      EventLogViewerViewModel.MainView = ViewModelLocator.Instance.MainView;

      OpenPanel(eventLogViewerViewModel, true);
      // The panel is opened before loading, with this tab's `ProductType` and `Variant`, so the
      // load runs inside an already visible panel.
      await eventLogViewerViewModel.OpenEventLog(fileNameToOpen, ProductType, Variant, dataDefVersion);
    }

    public void OpenChartViewerFiles(string[] fileNames, string fileNameOrigin)
    {
      // Null or empty input opens no panel at all.
      if (fileNames == null || !fileNames.Any())
      {
        return;
      }

      var chartViewerViewModel = new ChartViewerViewModel(new ChartViewerSettings
      {
        ShowStatusBar = false,
        ShowMenuBar = false,
        OriginFileName = fileNameOrigin,
      })
      {
        MainView = ViewModelLocator.Instance.MainView,
      };
      this.OpenPanel(chartViewerViewModel, switchToPanel: true);

      chartViewerViewModel.OpenFiles(fileNames);
    }

    /// <summary>
    /// True only for a document panel that reports `HasPhysicalDevice` and whose runtime type
    /// equals `type` exactly; subclasses do not match.
    /// </summary>
    public bool IsPhysicalDevicePartPanelAlreadyOpened(Type type)
    {
      return Children.Any(x => x is DeviceDocumentPanelViewModel panel && panel.HasPhysicalDevice && type == panel.GetType());
    }

    /// <summary>
    /// Recomputes the physical device state on every change before the close check below.
    /// </summary>
    private void ChildrenOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      UpdateHasPhysicalDevice();

      if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Reset)
      {
        // Runs only when a single removed item is a document panel, no physical device remains,
        // and no other document panel is left.
        if (!HasPhysicalDevice && e.OldItems?.Count == 1 && e.OldItems[0] is DeviceDocumentPanelViewModel)
        {
          if (!Children.Any(x => x is DeviceDocumentPanelViewModel))
          {
            // Queued on the dispatcher at `Input` priority, so the close runs after the current
            // collection change has been handled.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
              // close the device view tab
              CloseCommand.Execute(null);
            }), DispatcherPriority.Input);
          }
        }
      }
    }

    private void JournalViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only changes of `IsHidden` are reported, and the event carries the new value.
      if (e.PropertyName == nameof(JournalViewModel.IsHidden))
      {
        AlriniaStatisticsLogger.SendEvent(new ToggleJournalEvent(this.JournalViewModel.IsHidden));
      }
    }

    private void OnChildClosed(object sender, PanelViewModel e)
    {
      UpdateUsageStatistics(e, false);
    }

    private void OnChildOpened(object sender, PanelViewModel e)
    {
      UpdateUsageStatistics(e, true);
    }

    /// <summary>
    /// Maps the panel's type to an `AlriniaView`. The checks are separate `if` statements, so the
    /// last matching type wins. Unmapped panels, such as the journal, send nothing. A mapped panel
    /// is cast to `DeviceDocumentPanelViewModel` to send its `Guid` together with the opened flag.
    /// </summary>
    private void UpdateUsageStatistics(PanelViewModel panelViewModel, bool opened)
    {
      var alriniaView = AlriniaView.Undefined;
      if (panelViewModel is DeviceConfigViewModel)
      {
        alriniaView = AlriniaView.DeviceConfiguration;
      }

      if (panelViewModel is ProcessDataMonitorViewModel)
      {
        alriniaView = AlriniaView.ProcessDataMonitor;
      }

      if (panelViewModel is LiveViewViewModel)
      {
        alriniaView = AlriniaView.LiveView;
      }

      if (panelViewModel is LongTermRecordingViewModel)
      {
        alriniaView = AlriniaView.LongTermRecording;
      }

      if (panelViewModel is ChartViewerViewModel)
      {
        alriniaView = AlriniaView.ChartViewer;
      }

      if (panelViewModel is EventLogViewerViewModel)
      {
        alriniaView = AlriniaView.EventLogViewer;
      }

      if (panelViewModel is MaintenanceViewModel)
      {
        alriniaView = AlriniaView.MaintenanceInfo;
      }

      if (panelViewModel is SpecialMotorsOverviewViewModel)
      {
        alriniaView = AlriniaView.SpecialMotors;
      }

      if (panelViewModel is DataObjectMonitorViewModel)
      {
        alriniaView = AlriniaView.DataObjectMonitor;
      }

      if (alriniaView == AlriniaView.Undefined)
      {
        return;
      }

      DeviceDocumentPanelViewModel vm = (DeviceDocumentPanelViewModel)panelViewModel;
      AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(alriniaView, vm.Guid.ToString(), opened));
    }

    private void UpdateHasPhysicalDevice()
    {
      // `SingleOrDefault` throws if more than one `PhysicalDeviceViewModel` is among the children.
      PhysicalDeviceViewModel = (PhysicalDeviceViewModel)Children.SingleOrDefault(x => x is PhysicalDeviceViewModel);
      HasPhysicalDevice = PhysicalDeviceViewModel != null;
    }

    /// <summary>
    /// Declared `async void`. A connected physical device is disconnected and awaited before the
    /// base close runs, so the device is released before its panel goes away.
    /// </summary>
    protected override async void OnRequestClose(object param)
    {
      if (HasPhysicalDevice && PhysicalDeviceViewModel.IsConnected)
      {
        await PhysicalDeviceViewModel.Disconnect();
      }

      var watch = new Stopwatch();
      watch.Start();
      base.OnRequestClose(param);
      watch.Stop();
    }
  }
}
