/*
 * Lets the user switch simulation of a device's digital and analog I/O ports on and off, and turns
 * it off again when the page is closed. The constructor decides once whether simulation is
 * allowed, using the parent view model's services and user info. StartStopSimulationCmd runs
 * StartStopSimulation, which walks the digital ports, then the analog ports, then sets the global
 * raw PZD simulation flag. Uninit stops each port before clearing that global flag. IsBusy drives
 * the busy layer while these awaited device calls run.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Services.Device;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using static Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;

public class StatusPortsViewModel : ViewModelBase, IBusy
{
    /// <summary>
    /// Parent view model; supplies the device service, device info service and user info this class
    /// reads.
    /// </summary>
    private readonly DeviceConfigViewModel   _deviceConfigViewModel;
    private          bool                    _isBusy;
    private          string                  _busyMessage;
    /// <summary>
    /// Set in the constructor and not recomputed here, so later permission or user level changes
    /// are not reflected.
    /// </summary>
    private          bool                    _canSimulate;
    private          bool                    _enableSimulationButton;
    private          bool                    _simulationOn;
    private          RelayCommand            _startStopSimulationCmd;
    
    /// <summary>
    /// Both collections are walked in the same order everywhere: digital first, then analog, one
    /// awaited port at a time.
    /// </summary>
    public ObservableCollection<IOPortInfoViewModel> IOPortInfoDigitalViewModels { get; } = new();
    public ObservableCollection<IOPortInfoViewModel> IOPortInfoAnalogViewModels { get; } = new();

    public bool IsBusy
    {
        get => _isBusy;
        set => Set(ref _isBusy, value);
    }

    public string BusyMessage
    {
        get => _busyMessage;
        set => Set(ref _busyMessage, value);
    }

    public bool CanSimulate
    {
        get => _canSimulate;
        set => Set(ref _canSimulate, value);
    }
    
    public bool EnableSimulationButton
    {
        get => _enableSimulationButton;
        set => Set(ref _enableSimulationButton, value);
    }
    
    public bool SimulationOn
    {
        get => _simulationOn;
        set => Set(ref _simulationOn, value);
    }
    
    /// <summary>
    /// Created lazily once; a failing device call is shown as an error and clears the busy layer,
    /// leaving SimulationOn unchanged.
    /// </summary>
    public RelayCommand StartStopSimulationCmd => _startStopSimulationCmd ??= new RelayCommand(async () =>
    {
        try
        {
            await StartStopSimulation();
        }
        catch (Exception e)
        {
            IsBusy = false;
            MessageBoxEx.ShowError(Application.Current.MainWindow, e);
        }
    });

    public StatusPortsViewModel(DeviceConfigViewModel deviceConfigViewModel)
    {
        _deviceConfigViewModel       = deviceConfigViewModel;
        
        // The && chain short-circuits, so a null RenlanixService yields false before the other
        // checks run. The user level must be above 1: with every other condition true, level 1
        // gives false and level 2 gives true.
        CanSimulate                  = _deviceConfigViewModel.RenlanixService != null
                                       && _deviceConfigViewModel.RenlanixDeviceInfoService.IsSimulationSupported
                                       && ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanDeviceSimulate
                                       && _deviceConfigViewModel.UserInfoManager.UserLevelSubject.GetSubject().Value.Level > 1;
    }

    /// <summary>
    /// Each port's Uninit is awaited in turn, so a failure in one port stops the rest of the loop
    /// and skips the global write below.
    /// </summary>
    public async Task Uninit()
    {
        foreach (var ioPortInfoViewModel in IOPortInfoDigitalViewModels)
        {
            await ioPortInfoViewModel.Uninit();
        }

        foreach (var ioPortInfoViewModel in IOPortInfoAnalogViewModels)
        {
            await ioPortInfoViewModel.Uninit();
        }

        // Unlike StartStopSimulation, this null-checks RenlanixService, so closing the page works
        // when no service is attached.
        if (_deviceConfigViewModel.RenlanixService is { IsPzdGlobalSimulationActive: true })
        {
            await _deviceConfigViewModel.RenlanixService.WriteGlobalSimulationAsync(DataObjectType.RawPzd, false);
        }
    }
    
    private async Task StartStopSimulation()
    {
        // This check applies only when switching on, and any global simulation blocks it, not just
        // raw PZD. The method returns before IsBusy is set, so the busy layer never appears.
        if (!SimulationOn && _deviceConfigViewModel.RenlanixService.IsAnyGlobalSimulationActive)
        {
            MessageBoxEx.ShowError(Application.Current.MainWindow, T_GlobalSimulationAlreadyActive);

            return;
        }

        IsBusy = true;

        // SimulationOn still holds the old state here: false means this call is starting
        // simulation.
        if (!SimulationOn)
        {
            // The warning is shown before any port is switched to simulation.
            MessageBoxEx.Show(T_StatusInterface_SimulationOfFilesIsASafetyreleva_4358, T_Warning, MessageBoxButton.OK, MessageBoxImage.Warning);
            
            foreach (var ioPortInfoViewModel in IOPortInfoDigitalViewModels)
            {
                await ioPortInfoViewModel.StartSimulation();
            }

            foreach (var ioPortInfoViewModel in IOPortInfoAnalogViewModels)
            {
                await ioPortInfoViewModel.StartSimulation();
            }

            // The global raw PZD flag is written only when it is not already set, so an active
            // flag is left untouched.
            if (!_deviceConfigViewModel.RenlanixService.IsPzdGlobalSimulationActive)
            {
                await _deviceConfigViewModel.RenlanixService.WriteGlobalSimulationAsync(DataObjectType.RawPzd, true);
            }
        }
        else
        {
            // Ports are stopped one by one only when the device supports turning local simulation
            // off. Otherwise, only the global flag below is cleared.
            if (_deviceConfigViewModel.RenlanixService.IsLocalSimulationOffSupported)
            {
                foreach (var ioPortInfoViewModel in IOPortInfoDigitalViewModels)
                {
                    await ioPortInfoViewModel.StopSimulation();
                }

                foreach (var ioPortInfoViewModel in IOPortInfoAnalogViewModels)
                {
                    await ioPortInfoViewModel.StopSimulation();
                }
            }

            // The global flag is cleared only when it is active, matching the check used when
            // starting.
            if (_deviceConfigViewModel.RenlanixService.IsPzdGlobalSimulationActive)
            {
                await _deviceConfigViewModel.RenlanixService.WriteGlobalSimulationAsync(DataObjectType.RawPzd, false);
            }
        }

        // Flipped only after every awaited step finishes, so an exception partway leaves
        // SimulationOn unchanged; the command clears IsBusy then.
        SimulationOn = !SimulationOn;
        IsBusy       = false;
    }
}
