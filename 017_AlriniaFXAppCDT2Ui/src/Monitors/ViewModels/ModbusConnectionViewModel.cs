/*
 * Extends the connection dialog with the Modbus RTU serial parameters: baud rate, parity and stop
 * bits. Each selection is a list index taken from the ShadowValue of the adapter's
 * ModbusRtuAdapterSettings, and the Get methods map these indexes to enum values. On confirmation,
 * a named mutex per COM port blocks ports that another monitor already holds; otherwise the
 * indexes are written back and the base class saves them.
 */
using System.Threading;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Service.Renlanix.IO.COM;
using System.IO.Ports;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
  public class ModbusConnectionViewModel : FieldbusConnectionViewModel
  {
    private int _selectedBaudrate;
    private int _selectedParity;
    private int _selectedStopBits;
    private FieldbusType _fieldbusType;
    private ModbusRtuAdapterSettings _adapterSettings;

    /// <summary>
    /// These stay null until an adapter with Modbus RTU settings is selected.
    /// </summary>
    public Setting<int> BaudrateSetting => _adapterSettings?.BaudRate;
    public int SelectedBaudrate
    {
      get => _selectedBaudrate;
      set => Set(ref _selectedBaudrate, value);
    }

    public Setting<int> ParitySetting => _adapterSettings?.Parity;
    public int SelectedParity
    {
      get => _selectedParity;
      set => Set(ref _selectedParity, value);
    }

    public Setting<int> StopBitsSetting => _adapterSettings?.StopBits;
    public int SelectedStopBits
    {
      get => _selectedStopBits;
      set => Set(ref _selectedStopBits, value);
    }

    public bool IsBaudrateEnabled { get; set; } = true;
    public bool IsParityEnabled { get; set; } = true;
    public bool IsStopBitsEnabled { get; set; } = true;

    public ModbusConnectionViewModel(FbusSettings fbusSettings, string title) : base(fbusSettings, title)
    {
      // Init runs after the base constructor, which may already have selected an adapter and
      // called UpdatePropertiesBySetting.
      Init();
    }

    public ModbusConnectionViewModel(FieldbusType fbusType, string title) : base(fbusType, title)
    {
      _fieldbusType = fbusType;
      Init();
    }

    private void Init()
    {
      var currentLocale = LocalizationService.Instance.CurrentCulture.Name;
      // This passes the full culture name, for example "de-DE", to the fieldbus library.
      Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.SetupLanguage(currentLocale, null);
    }

    public BaudRate GetBaudRate()
    {
      // The value is an index, for example 2 gives 38400. Any value of 4 and above, or a negative
      // value, gives 115200.
      switch (SelectedBaudrate)
      {
        case 0: return BaudRate.Baud_9600;
        case 1: return BaudRate.Baud_19200;
        case 2: return BaudRate.Baud_38400;
        case 3: return BaudRate.Baud_57600;
        default: return BaudRate.Baud_115200;
      }
    }

    public Parity GetParity()
    {
      // Indexes outside 0 to 4 give Even.
      switch (SelectedParity)
      {
        case 0: return Parity.None;
        case 1: return Parity.Odd;
        case 2: return Parity.Even;
        case 3: return Parity.Mark;
        case 4: return Parity.Space;
      }
      return Parity.Even;
    }

    public StopBits GetStopBits()
    {
      // Indexes outside 0 to 3 give One.
      switch (SelectedStopBits)
      {
        case 0: return StopBits.None;
        case 1: return StopBits.One;
        case 2: return StopBits.OnePointFive;
        case 3: return StopBits.Two;
      }
      return StopBits.One;
    }

    protected override void UpdatePropertiesBySetting()
    {
      // load settings
      if (FbusSettings.AdapterSavedSettings != null)
      {
        // If the settings are of another type, _adapterSettings becomes null and the selections
        // keep their previous values.
        _adapterSettings = FbusSettings.AdapterSavedSettings.Settings as ModbusRtuAdapterSettings;
        if (_adapterSettings != null)
        {
          // This makes bindings re-read the Setting objects of the newly selected adapter.
          RaisePropertyChanged(nameof(BaudrateSetting));
          RaisePropertyChanged(nameof(ParitySetting));
          RaisePropertyChanged(nameof(StopBitsSetting));

          SelectedBaudrate = _adapterSettings.BaudRate.ShadowValue;
          SelectedParity = _adapterSettings.Parity.ShadowValue;
          SelectedStopBits = _adapterSettings.StopBits.ShadowValue;
        }
      }
    }

    protected override void CloseOK()
    {
      // Modbus RTU theoretically makes it possible to run several devices on one serial port
      // which, however, is not supported in 'Renlanix'.
      // So, we use a mutex to check if the port is in use and if so, prevent connection
      if (Mutex.TryOpenExisting(FieldbusMonitorViewModel.GetMutexName(SelectedAdapter.Name), out _))
      {
        // Only a warning is shown, and base.CloseOK is not called, so neither the shadow values
        // nor the saved settings change.
        MessageBoxEx.ShowWarning(SoftwareTexts.T_FieldbusMonitor_ComPortInUse);
      }
      else
      {
        if (_adapterSettings != null)
        {
          // The indexes are written back before base.CloseOK saves the adapter settings.
          _adapterSettings.BaudRate.ShadowValue = SelectedBaudrate;
          _adapterSettings.Parity.ShadowValue = SelectedParity;
          _adapterSettings.StopBits.ShadowValue = SelectedStopBits;
        }
        base.CloseOK();
      }
    }
  }
}
