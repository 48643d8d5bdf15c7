/*
 * Prepares the state of a fieldbus adapter-selection dialog. The dialog starts either from
 * existing FbusSettings, using their Fieldbus, or from a FieldbusType, in which case a driver and
 * new FbusSettings are created. Init fills Adapters from the driver and asks the driver to
 * enumerate them only when its list is empty. It then preselects the adapter whose name was saved
 * as the last selection. Selecting an adapter stores it in FbusSettings, loads its saved settings,
 * records its name and calls the virtual UpdatePropertiesBySetting so subclasses can refresh their
 * fields. OK is enabled only with a selected adapter, and confirming saves the adapter settings
 * before closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
  public class FieldbusConnectionViewModel : BaseWindowViewModel
  {
    private string _title;
    private List<IAdapter> _adapters;
    private IAdapter _selectedAdapter;

    public string Title
    {
      get => _title;
      set => Set(ref _title, value);
    }

    public List<IAdapter> Adapters
    {
      get => _adapters;
      set => Set(ref _adapters, value);
    }

    /// <summary>
    /// The setter goes through SetAdapter, so every selection also updates FbusSettings and
    /// triggers the subclass refresh.
    /// </summary>
    public virtual IAdapter SelectedAdapter
    {
      get => _selectedAdapter;
      set => SetAdapter(value);
    }

    public FieldbusMonitorViewModel FieldbusMonitorViewModel { get; set; }

    public IFieldbus Fieldbus { get; set; }

    public FbusSettings FbusSettings { get; set; }

    public FieldbusConnectionViewModel(FbusSettings fbusSettings, string title, string settingsFolder = null,
      string baseName = null)
    {
      // A null fieldbus is passed here because Init takes the driver from fbusSettings.Fieldbus.
      Init(null, fbusSettings, title, settingsFolder, baseName);
    }

    /// <summary>
    /// Returns with nothing set for FieldbusType.Undefined or when the driver cannot be created, so
    /// Adapters, Fieldbus and FbusSettings stay null.
    /// </summary>
    public FieldbusConnectionViewModel(FieldbusType fbusType, string title, string settingsFolder = null,
      string baseName = null)
    {
      if (fbusType == FieldbusType.Undefined)
        return;

      IFieldbus fieldbus = null;
      FieldbusException fieldbusException = null;
      try
      {
        // If Create returns without a driver and without throwing, Init still runs with a null
        // fieldbus, builds FbusSettings and then shows the unknown-fieldbus message.
        Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.Create(fbusType, out fieldbus, out fieldbusException);
      }
      catch (Exception e)
      {
        string s = e.Message;
        // When the exception text names the driver library, the message gets a localized
        // driver-error prefix and a details label in front of the original text.
        if (s.Contains("papi.dll"))
          s = SoftwareTexts.T_Fieldbus_DriverError + " (SOFTING)." +
              Environment.NewLine + SoftwareTexts.T_Error_Details_355 + " " + s;

        MessageBoxEx.Show(Application.Current.MainWindow, s, SoftwareTexts.T_Error, MessageBoxButton.OK,
            MessageBoxImage.Exclamation);
        return;
      }

      Init(fieldbus, null, title, settingsFolder, baseName);
    }

    private void Init(IFieldbus fieldbus, FbusSettings fbusSettings, string title, string settingsFolder = null,
      string baseName = null)
    {
      Title = title;
      Fieldbus = fieldbus;
      FbusSettings = fbusSettings;
      // Settings that are passed in take precedence, and their Fieldbus replaces the fieldbus
      // argument.
      if (fbusSettings != null)
        Fieldbus = fbusSettings.Fieldbus;
      else
      {
        if (string.IsNullOrEmpty(settingsFolder))
          settingsFolder = SpecialFolders.AppDocumentsPathFieldbus;

        // New settings wrap the freshly created driver and use the documents fieldbus folder when
        // no folder is given.
        FbusSettings = new FbusSettings(fieldbus, null, null, settingsFolder, true, baseName);
      }

      if (Fieldbus == null)
      {
        string s = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_UnbekannterFeldbus + " " +
                   SoftwareTexts.T_Error;
        MessageBoxEx.Show(Application.Current.MainWindow, s, SoftwareTexts.T_Error, MessageBoxButton.OK,
          MessageBoxImage.Exclamation);
        return;
      }

      // Adapters are enumerated only when the driver has none cached, so a driver that is reused
      // keeps its existing list.
      if (Fieldbus.Adapters == null || Fieldbus.Adapters.Count == 0)
        Fieldbus.UpdateAdapters();

      Adapters = Fieldbus.Adapters;
      // If the list is still empty, the driver info is shown and SelectedAdapter stays null, so
      // CloseOKCanExecute keeps OK disabled.
      if (Adapters == null || Adapters.Count == 0)
      {
        MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_ConnectDialog_NoAdapterAvailable_4215 + @": \n" + Fieldbus.DriverInfo,
          SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return;
      }

      // When the settings already hold an adapter, only the subclass refresh runs and the view
      // model's own selection field is left unchanged.
      if (FbusSettings.SelectedAdapter == null)
      {
        IAdapter adapter = null;
        // The match on Name is exact and case-sensitive. No match gives null, and SetAdapter(null)
        // then clears the selection and returns early.
        if (!string.IsNullOrEmpty(FbusSettings.AdapterSavedSettings.LastSelection))
          adapter = Adapters.FirstOrDefault(x => x.Name.Equals(FbusSettings.AdapterSavedSettings.LastSelection));
        SetAdapter(adapter);
      }
      else
        UpdatePropertiesBySetting();
    }

    protected override bool CloseOKCanExecute()
    {
      return SelectedAdapter != null;
    }

    protected override void CloseOK()
    {
      // The saved adapter settings are written before the base class closes the window.
      FbusSettings.AdapterSavedSettings.Save();
      base.CloseOK();
    }

    public void Dispose()
    {
      // This disposes every adapter in Adapters, which is the same list object the driver exposes
      // as Fieldbus.Adapters.
      if (Adapters?.Count > 0)
        foreach (IAdapter adapter in Adapters)
          adapter.Dispose();
    }

    /// <summary>
    /// This is a hook for subclasses to copy adapter settings into their own properties; the base
    /// version does nothing.
    /// </summary>
    protected virtual void UpdatePropertiesBySetting()
    {
    }

    private void SetAdapter(IAdapter value)
    {
      // The change is raised under the name SelectedAdapter because this method is that property's
      // setter.
      Set(ref _selectedAdapter, value, nameof(SelectedAdapter));
      if (SelectedAdapter == null)
        return;

      // The adapter is stored before Load and LastSelection, and UpdatePropertiesBySetting runs
      // last so that overrides read the settings just loaded.
      FbusSettings.SelectedAdapter = value;
      FbusSettings.AdapterSavedSettings.Load(false);
      FbusSettings.AdapterSavedSettings.LastSelection = value.Name;

      UpdatePropertiesBySetting();
    }
  }
}
