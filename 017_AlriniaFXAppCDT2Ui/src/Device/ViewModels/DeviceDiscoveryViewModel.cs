/*
 * Drives a device discovery window. It creates an I/O service for the given service and connection
 * type and scans each of the service's adapters, or only the adapter named by onlyAdapterWithName.
 * Discovered devices are collected in AllDevices, with duplicates by address and low-energy flag
 * skipped and entries not seen for over 60 seconds pruned. Selecting a device marks it for
 * connection. CloseOK stops discovery, disposes the service and connects each marked, not yet
 * connected device through a PhysicalDeviceViewModel, showing its busy messages and progress.
 * CreateService and DisposeService toggle CloseRequested, which stops the adapter loop and event
 * handling once disposal starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Common.Discovery;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.Common.CS2.Core;
using Alrinia.FX.App.Common.CS2.Core.Service;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels;

using Device = Alrinia.Common.Service.Renlanix.IO.Device;

public class DeviceDiscoveryViewModel : BaseWindowViewModel, ICancelableProgressBusy
{
    #region Fields

    /// <summary>
    /// Existing physical device view models; CloseOK reuses the one whose device matches address
    /// and low-energy flag instead of creating a new one.
    /// </summary>
    private readonly List<PhysicalDeviceViewModel> _allPhysDeviceInstances;
    private readonly RecentFilesService _recentFilesService;
    private readonly CDT2Settings _cdt2Settings;
    private readonly PermissionService _permissionService;
    /// <summary>
    /// Assigned by each CloseOK run to cancel that run's connection loop; until the first CloseOK
    /// it is null, so Cancel does nothing.
    /// </summary>
    private Action _cancelAction;
    /// <summary>
    /// Set by DisposeService and cleared by CreateService; while true, discovery events are ignored
    /// and StartDiscoveryAsync returns after the current adapter.
    /// </summary>
    protected bool CloseRequested;
    private bool _canClearHistory;
    private bool _canClearHistorySave;
    private bool _isClearDeviceListActive;
    private bool _isDiscovering;
    private bool _showCancelButton;
    private string _cancelButtonTitle;
    private bool _canExecuteCancel;
    private double _progress;
    private bool _isIndeterminate;
    private bool _hideProgress;
    private RelayCommand _startDiscoveryCommand;
    private RelayCommand _clearHistoryCmd;
    /// <summary>
    /// True once the user cancels connecting; it disables CancelButtonCommand and CloseCancel until
    /// CloseOK resets it after recreating the service.
    /// </summary>
    private bool _isCanceled;
    private bool _showBluetoothDetails;
    /// <summary>
    /// When not null or empty, discovery skips every adapter whose name is not equal to this value.
    /// </summary>
    private readonly string _onlyAdapterWithName;

    #endregion

    #region Properties

    /// <summary>
    /// The service used for discovery.
    /// </summary>
    public IIoService Service { get; private set; }

    /// <summary>
    /// The service type.
    /// </summary>
    public ServiceType ServiceType { get; }

    /// <summary>
    /// The connection type.
    /// </summary>
    public ConnectionType ConnectionType { get; }

    /// <summary>
    /// If it is possible to clear the discovery history (in Bluetooth Manager).
    /// </summary>
    public bool CanClearHistory
    {
        get => _canClearHistory;
        set => Set(() => CanClearHistory, ref _canClearHistory, value);
    }

    /// <summary>
    /// If it is possible to clear the discovery save (in Bluetooth Manager).
    /// </summary>
    public bool CanClearHistorySave
    {
        get => _canClearHistorySave;
        set => Set(() => CanClearHistorySave, ref _canClearHistorySave, value);
    }

    /// <summary>
    /// If the current discovering process is done by clearing the device list.
    /// In this case discovery results of the current scan should not be displayed
    /// while it is running. 
    /// </summary>
    public bool IsClearDeviceListActive
    {
        get => _isClearDeviceListActive;
        set => Set(() => IsClearDeviceListActive, ref _isClearDeviceListActive, value);
    }

    /// <summary>
    /// List of all discovered devices.
    /// </summary>
    public ObservableCollectionEx<Device> AllDevices { get; } = new ObservableCollectionEx<Device>();

    /// <summary>
    /// List of currently selected devices.
    /// </summary>
    public ObservableCollectionEx<Device> SelectedDevices { get; } = new ObservableCollectionEx<Device>();

    /// <summary>
    /// List of connected devices.
    /// </summary>
    public List<PhysicalDeviceViewModel> ConnectedPhysicalDevices { get; } = new List<PhysicalDeviceViewModel>();

    /// <summary>
    /// If the discovery is actually running.
    /// </summary>
    public bool IsDiscovering
    {
        get => _isDiscovering;
        set => Set(() => IsDiscovering, ref _isDiscovering, value);
    }

    #region ICancelableBusy

    /// <summary>
    /// If the cancel button should be shown.
    /// </summary>
    public bool ShowCancelButton
    {
        get => _showCancelButton;
        private set => Set(() => ShowCancelButton, ref _showCancelButton, value);
    }

    /// <summary>
    /// The title of the cancel button to be shown.
    /// </summary>
    public string CancelButtonTitle
    {
        get => _cancelButtonTitle;
        private set => Set(() => CancelButtonTitle, ref _cancelButtonTitle, value);
    }

    /// <summary>
    /// If the <see cref="CancelButtonCommand"/> can be executed.
    /// </summary>
    public bool CanExecuteCancel
    {
        get => _canExecuteCancel;
        private set => Set(() => CanExecuteCancel, ref _canExecuteCancel, value);
    }

    #endregion

    #region IProgressBusy

    /// <summary>
    /// The progress between 0 and 1.0.
    /// </summary>
    public double Progress
    {
        get => _progress;
        set => Set(() => Progress, ref _progress, value);
    }

    /// <summary>
    /// <c>true</c> if the progress state should be shown ideterminated, false if it is progress.
    /// </summary>
    public bool IsIndeterminate
    {
        get => _isIndeterminate;
        set => Set(() => IsIndeterminate, ref _isIndeterminate, value);
    }

    /// <summary>
    /// Hides the progress (e.g. for connecting).
    /// </summary>
    public bool HideProgress
    {
        get => _hideProgress;
        set => Set(() => HideProgress, ref _hideProgress, value);
    }

    #endregion

    /// <inheritdoc />
    public ICommand CancelButtonCommand { get; }

    /// <summary>
    /// Controls so <see cref="ClearHistoryCmd"/> can be executed (and view needs to be disabled).
    /// </summary>
    protected virtual bool CanExecuteClearHistoryCommand => IsDiscovering == false && IsClearDeviceListActive == false;

    /// <summary>
    /// If the bluetooth specific details should be displayed. 
    /// </summary>
    public bool ShowBluetoothDetails
    {
        get => _showBluetoothDetails;
        private set => Set(() => ShowBluetoothDetails, ref _showBluetoothDetails, value);
    }

    #region Commands

    /// <summary>
    /// Command for discovering again.
    /// </summary>
    public RelayCommand StartDiscoveryCommand
    {
        get
        {
            // Created on first access and cached; it has no can-execute predicate, so it stays
            // enabled even while a scan is running.
            return _startDiscoveryCommand ??= new RelayCommand(async () =>
            {
                await StartDiscoveryAsync();
            });
        }
    }

    /// <summary>
    /// Command for clearing the discovery history (Bluetooth).
    /// </summary>
    public RelayCommand ClearHistoryCmd => _clearHistoryCmd ?? (_clearHistoryCmd =
        new RelayCommand(async () =>
        {
            // The flag is raised while history and saved results are cleared, which also disables
            // this command, and lowered before the new scan so that scan's results are shown.
            IsClearDeviceListActive = true;
            Service.ClearDiscoveryHistory();
            await Service.ClearDiscoverySaveAsync();
            IsClearDeviceListActive = false;
            await Task.Delay(100);
            await StartDiscoveryAsync();
        }, () => CanExecuteClearHistoryCommand));

    #endregion

    #endregion

    /// <summary>
    /// The service is created at once so StartDiscoveryAsync can use it when the view loads; a null
    /// onlyAdapterWithName means every adapter is scanned.
    /// </summary>
    public DeviceDiscoveryViewModel(ServiceType serviceType, ConnectionType connectionType,
        List<PhysicalDeviceViewModel> allPhysDeviceInstances, RecentFilesService recentFilesService, 
        CDT2Settings cdt2Settings, PermissionService permissionService, string onlyAdapterWithName = null)
    {
        _allPhysDeviceInstances = allPhysDeviceInstances;
        _recentFilesService = recentFilesService;
        _cdt2Settings = cdt2Settings;
        _permissionService = permissionService;
        _onlyAdapterWithName = onlyAdapterWithName;
        // Cancel is available only until the current connection attempt has been canceled.
        CancelButtonCommand = new RelayCommand(Cancel, () => _isCanceled == false);

        ServiceType = serviceType;
        ConnectionType = connectionType;

        if (ConnectionType == ConnectionType.Bluetooth || ConnectionType == ConnectionType.BluetoothLE)
        {
            ShowBluetoothDetails = true;
        }

        CreateService();
    }

    /// <summary>
    /// Clears the list, then for each adapter sets it as current, warns on an outdated Bluetooth
    /// adapter, subscribes the discovery handler and awaits one scan. A null service ends the scan
    /// immediately with IsDiscovering reset.
    /// </summary>
    public virtual async Task StartDiscoveryAsync()
    {
        IsDiscovering = true;
        AllDevices.Clear();

        if (Service == null)
        {
            IsDiscovering = false;
            return;
        }

        // The adapter list is copied so the loop enumerates a snapshot rather than the service's
        // own collection across the awaits below.
        var adapters = new List<Adapter>(Service.Adapters);
        CanClearHistory = Service?.CanUseDiscoveryHistory == true;
        CanClearHistorySave = Service?.CanUseDiscoverySave == true;
        foreach (var adapter in adapters)
        {
            if (Service != null)
            {  
                if (!string.IsNullOrEmpty(_onlyAdapterWithName) && adapter.Name.Equals(_onlyAdapterWithName) == false)
                {
                    continue;
                }

                try
                {
                    if (Service != null)
                    {
                        Service.CurrentAdapter = adapter;

                        // A warning appears only when the adapter reports an LMP version below 4
                        // and the view is open; a missing adapter, other driver adapter type or
                        // null version gives no warning.
                        if (Service?.Interface is BluetoothInterfaceUwp bluetoothInterface)
                        {
                            if (bluetoothInterface.CurrentAdapter?.DriverAdapter is 
                                    AdapterInfo adapterInfo &&
                                adapterInfo.LmpVersion is < 4)
                            {
                                if (View != null && View.IsClosed == false)
                                {
                                    MessageBoxEx.ShowWarning(View, SoftwareTexts.T_CurrentBluetoothAdapterOutdated);
                                }
                            }
                        }
                        else if (Service?.Interface is BluetoothInterface bluetoothInterfaceUwp)
                        {
                            if (bluetoothInterfaceUwp.CurrentAdapter?.DriverAdapter is 
                                    AdapterInfo adapterInfo &&
                                adapterInfo.LmpVersion is < 4)
                            {
                                if (View != null && View.IsClosed == false)
                                {
                                    MessageBoxEx.ShowWarning(View, SoftwareTexts.T_CurrentBluetoothAdapterOutdated);
                                }
                            }
                        }

                        if (Service != null)
                        {
                            // Removing before adding keeps exactly one subscription even though
                            // this runs once per adapter and on every rescan.
                            Service.DiscoveringDevice -= IoServiceOnDiscoveringDevice;
                            Service.DiscoveringDevice += IoServiceOnDiscoveringDevice;
                            Service.Interface.SettingDiscoveryTimeout.Value = 5000;
                            await Service.DiscoverDevicesAsync();
                        }
                    }
                }
                catch (Exception)
                {
                    // A Bluetooth failure shows an error and closes the window through
                    // CloseCancel. Serial failures, or any failure after Service became null, are
                    // swallowed so the next adapter is tried; other connection types rethrow.
                    if (Service?.ConnectionType == ConnectionType.Bluetooth)
                    {
                        if (View != null && View.IsClosed == false)
                        {
                            MessageBoxEx.ShowError(View,
                                SoftwareTexts.T_DeviceDiscovery_BluetoothNotFoundMessage,
                                SoftwareTexts.T_DeviceDiscovery_BluetoothNotFoundTitle);
                        }
                        CloseCancel();
                    }
                    else if (Service != null && Service?.ConnectionType != ConnectionType.Serial)
                    {
                        throw;
                    }
                }
            }
            // Checked after each adapter. For example, CloseCancel in the catch above runs
            // DisposeService synchronously up to its first await, so CloseRequested is already
            // true here and the remaining adapters are skipped.
            if (CloseRequested)
            {
                IsDiscovering = false;
                return;
            }
        }
        IsDiscovering = false;
        // Makes WPF re-evaluate CanExecute, since the clear-history command depends on
        // IsDiscovering.
        CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Stops discovery with the non-waiting cancel call before connecting.
    /// </summary>
    protected override void CloseOK()
    {
        CloseOK(false);
    }


    /// <summary>
    /// Connects the selected devices in order, sharing one cancellation token, and keeps the window
    /// open for another try when the user cancels or any device fails to connect.
    /// </summary>
    protected async void CloseOK(bool waitForDiscoveringFinished)
    {
        _isCanceled = false;
        // Collects this run's device view models so the cancel action can flag each one as
        // ConnectingCanceled.
        List<PhysicalDeviceViewModel> physDeviceList = new List<PhysicalDeviceViewModel>();
        var cts = new CancellationTokenSource();
        // The source is disposed after the loop while this action stays assigned, so a later
        // cancel can reach a disposed source; that exception is ignored and the progress falls
        // back to indeterminate.
        _cancelAction = () =>
        {
            _isCanceled = true;
            ShowCancelButton = false;
            BusyMessage = SoftwareTexts.T_EstablishingConnectionIsCanceled;
            foreach (var physDevice in physDeviceList)
            {
                physDevice.ConnectingCanceled = true;
            }
            try
            {
                cts.Cancel();
            }
            catch (ObjectDisposedException)
            {
                // ignored
            }
            finally
            {
                IsIndeterminate = true;
            }
        };

        // The cancel button is offered only for Bluetooth and Serial connections.
        if (ConnectionType == ConnectionType.Bluetooth || ConnectionType == ConnectionType.Serial)
        {
            ShowCancelButton = true;
            CancelButtonTitle = SoftwareTexts.T_CancelEstablishingConnection;
        }

        IsBusy = true;
        IsIndeterminate = true;

        // True waits through the awaitable cancel variant; the Profibus subclass passes true.
        if (waitForDiscoveringFinished)
        {
            await Service.CancelDiscoverDevicesAsync();
        }
        else
        {
            await Service.CancelDiscoverDevices();
        }

        var adapters = Service.Adapters;

        // Disposing first sets CloseRequested and detaches the selection handler, so no discovery
        // event changes the lists during connecting.
        await DisposeService();

        var anyNotConnected = false;

        // ToList snapshots the unconnected devices so changes to SelectedDevices during the awaits
        // cannot break enumeration; TakeWhile stops before the next device once cancellation has
        // been requested.
        foreach (var selectedDevice in SelectedDevices.Where(x => !x.IsConnected).ToList().TakeWhile(selectedDevice => !cts.IsCancellationRequested))
        {
            if (selectedDevice.DiscoveringStatus == EDiscoveringStatus.SelectedForConnect)
            {

                var physDevice = _allPhysDeviceInstances.FirstOrDefault(x => x.Device.Address == selectedDevice.Address && x.Device.IsLowEnergy == selectedDevice.IsLowEnergy) ?? new PhysicalDeviceViewModel(selectedDevice, _recentFilesService, _cdt2Settings, _permissionService);
                physDeviceList.Add(physDevice);
                // Detaching before attaching avoids duplicate handlers on a reused view model;
                // both are detached again after the attempt.
                physDevice.BusyMessageChanged -= OnBusyMessageChanged;
                physDevice.BusyMessageChanged += OnBusyMessageChanged;
                physDevice.InitProgressChanged -= PhysDeviceOnInitProgressChanged;
                physDevice.InitProgressChanged += PhysDeviceOnInitProgressChanged;

                IsBusy = true;
                IsIndeterminate = true;

                // Any result other than true counts as not connected. A connection that succeeded
                // after the user canceled is disconnected again instead of being kept.
                if (await physDevice.ConnectAsync(View, cts.Token) == true)
                {
                    if (physDevice.ConnectingCanceled)
                        await physDevice.Disconnect();
                    else
                        ConnectedPhysicalDevices.Add(physDevice);
                }
                else
                {
                    anyNotConnected = true;
                }


                physDevice.InitProgressChanged -= PhysDeviceOnInitProgressChanged;
                physDevice.BusyMessageChanged -= OnBusyMessageChanged;
            }
        }

        cts.Dispose();

        ShowCancelButton = false;
        IsBusy = false;

        // For example, with two selected devices where the first connects and the second fails,
        // the first stays in ConnectedPhysicalDevices, the service is recreated and the window
        // stays open for a new scan.
        if (_isCanceled || anyNotConnected)
        {
            CreateService();
            _isCanceled = false;
        }
        else
        {
            base.CloseOK();
        }

        void OnBusyMessageChanged(object sender, string msg)
        {
            BusyMessage = msg;
        }

        // Progress from devices is ignored after cancel, so the indeterminate state set by the
        // cancel action stays.
        void PhysDeviceOnInitProgressChanged(object sender, InitProgress e)
        {
            if (_isCanceled == false)
            {
                IsIndeterminate = e.IsIndeterminate;
                Progress = e.Progress;
            }
        }
    }

    /// <summary>
    /// While busy connecting, closing acts as a cancel of the connection loop; otherwise the
    /// service is disposed behind the busy layer before the window closes.
    /// </summary>
    protected override async void CloseCancel()
    {
        if (IsBusy)
        {
            Cancel();
            return;
        }

        IsBusy = true;
        IsIndeterminate = true;
        await DisposeService();
        IsBusy = false;

        
        base.CloseCancel();
    }

    /// <summary>
    /// OK is enabled when at least one selected device is marked SelectedForConnect and nothing is
    /// busy.
    /// </summary>
    protected override bool CloseOKCanExecute()
    {
        return SelectedDevices.Any(x => x.DiscoveringStatus != EDiscoveringStatus.DeviceNotFound 
                                        && x.DiscoveringStatus == EDiscoveringStatus.SelectedForConnect) 
               && !IsBusy;
    }

    /// <summary>
    /// After a cancel, closing stays disabled until CloseOK resets the flag.
    /// </summary>
    protected override bool CloseCancelCanExecute()
    {
        return !_isCanceled;
    }

    #region View

    /// <summary>
    /// Queued at ContextIdle priority, so it runs after the dispatcher's higher-priority work. The
    /// IsClosed check covers a window closed before then; the Windows version warning does not stop
    /// the automatic scan.
    /// </summary>
    protected override void OnViewLoaded()
    {
        Dispatcher.CurrentDispatcher.BeginInvoke(
            new Action(async () =>
            {
                if (View.IsClosed == false)
                {
                    if (BluetoothInterfaceUwp.IsRequiredWindows10Version() == false)
                    {
                        MessageBoxEx.ShowWarning(View, SoftwareTexts.T_BleNotSupportedByCurrentInstalledWindowsVersion);
                    }

                    await StartDiscoveryAsync();
                }
            }), DispatcherPriority.ContextIdle);
    }

    #endregion

    /// <summary>
    /// Handles each discovered device: ignores events after close, prunes stale entries, skips
    /// duplicates, and adds the device with a status watcher and a previously connected mark.
    /// </summary>
    protected void IoServiceOnDiscoveringDevice(object sender, DiscoveringDeviceEventArgs e)
    {
        if (CloseRequested)
        {
            return;
        }

        var now = DateTime.Now;
        // The snapshot allows removing during the loop. A device last seen 61 seconds ago is
        // removed, one seen 60 seconds ago stays, and a device without LastSeen is never pruned.
        foreach (var dev in AllDevices.Where(x => x.LastSeen.HasValue).ToList())
        {
            if (dev.LastSeen.HasValue)
            {
                if ((now - dev.LastSeen.Value).TotalSeconds > 60)
                {
                    AllDevices.Remove(dev);
                }
            }
        }

        // Check for duplicate value
        if (AllDevices.Any(x => x.Address == e.Device.Address && x.IsLowEnergy == e.Device.IsLowEnergy))
            return;

        // A status change can enable or disable OK, so the commands are re-queried on every
        // DiscoveringStatus change.
        e.Device.PropertyChanged += (_, args) =>
        {
            if (args.PropertyName == nameof(Device.DiscoveringStatus))
            {
                CommandManager.InvalidateRequerySuggested();
            }
        };
        AllDevices.Add(e.Device);
        if (ConnectedDevicesService.AlreadyBeenConnected(e.Device.Address))
        {
            e.Device.WasConnectedBefore = true;
        }
        CommandManager.InvalidateRequerySuggested();
    }

    private void Cancel()
    {
        if (_isCanceled == false)
        {
            _cancelAction?.Invoke();
        }
    }

    /// <summary>
    /// Only added items are handled; a device removed from the selection keeps its status, and a
    /// reset with no new items changes nothing.
    /// </summary>
    private void SelectedDevicesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // A device the user selects in the grid is marked for the connect loop of CloseOK.
        foreach (Device device in e.NewItems ?? Array.Empty<Device>())
        {
            device.DiscoveringStatus = EDiscoveringStatus.SelectedForConnect;
        }
        CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Does nothing while a service exists; otherwise it reopens event handling and attaches the
    /// selection handler once before creating the service.
    /// </summary>
    private void CreateService()
    {
        if (Service != null) return;

        CloseRequested = false;
        SelectedDevices.CollectionChanged -= SelectedDevicesOnCollectionChanged;
        SelectedDevices.CollectionChanged += SelectedDevicesOnCollectionChanged;

        Service = ServiceFactory.Create(ServiceType, ConnectionType);
    }

    /// <summary>
    /// Marks the view as closing before the null check, so event handling stops even without a
    /// service. Cancel and dispose failures are ignored, and Service is always nulled so
    /// CreateService can build a new one.
    /// </summary>
    private async Task DisposeService()
    {
        SelectedDevices.CollectionChanged -= SelectedDevicesOnCollectionChanged;
        CloseRequested = true;
        if (Service == null) return;

        Service.DiscoveringDevice -= IoServiceOnDiscoveringDevice;
        try
        {
            await Service.CancelDiscoverDevices();
            Service.Dispose();
        }
        catch (Exception)
        {
            // ignored 
        }
        finally
        {
            Service = null;
        }
    }
}
