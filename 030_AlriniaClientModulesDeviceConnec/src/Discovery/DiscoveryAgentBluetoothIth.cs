/*
 * Discovers Bluetooth devices for the discovery-agent interface. A search first loads the
 * component's cached devices, then runs a visible-device scan on a worker thread while the
 * component's progress and completion events merge results into a shared device list by address.
 * Each found or updated device is published on a replay subject, posted to the synchronization
 * context captured at start when there is one. The discovering flag is raised at start and lowered
 * at the end or on an early cancellation. StartDiscoveryAsync and ResetCacheAsync both throw while
 * that flag is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Discovery
{
    public class DiscoveryAgentBluetoothIth : IDiscoveryAgent<DeviceBluetooth>
    {
        #region Fields

        /// <summary>
        /// Discovering flag, false until a search starts; its current value is read as the guard
        /// against overlapping searches and cache resets.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _isDiscoveringController;

        /// <summary>
        /// Replays every device ever published to each new subscriber. It is never cleared, so
        /// devices from earlier searches are replayed too.
        /// </summary>
        private readonly ReplaySubject<DeviceBluetooth> _deviceFoundController;

        /// <summary>
        /// Working list of devices for the current search, cleared at each start; entries are
        /// looked up by address and changed in place.
        /// </summary>
        private readonly BluetoothDevices _bluetoothDevices = new BluetoothDevices();

        private readonly object _monitor = new object();

        /// <summary>
        /// Created for each search or reset, and disposed and set to null when a search completes;
        /// every use is null-checked for that reason.
        /// </summary>
        private BluetoothComponent _bluetoothComponent;

        /// <summary>
        /// Token source of the current search; StopDiscoveryAsync and the completion handler on
        /// error both cancel it.
        /// </summary>
        private CancellationTokenSource _cancellationSource;

        /// <summary>
        /// Set at start so the first completion event of a search only clears it; each later
        /// completion either cancels or refreshes connected devices.
        /// </summary>
        private bool _initialSearch;

        /// <summary>
        /// Context captured at start; device notifications are posted to it, or raised directly
        /// when it is null.
        /// </summary>
        private SynchronizationContext _synchronizationContext;

        #endregion Fields

        #region Constructors

        public DiscoveryAgentBluetoothIth()
        {
            _isDiscoveringController = new BehaviorSubjectEx<bool>(false);
            // Both observables hand out the subjects themselves, so values pushed here reach
            // subscribers without any extra layer.
            IsDiscoveringObs = _isDiscoveringController.GetSubject();

            _deviceFoundController = new ReplaySubject<DeviceBluetooth>();
            ItemFoundObs = _deviceFoundController;
        }

        #endregion Constructors

        #region Properties

        public IObservable<bool> IsDiscoveringObs { get; set; }

        public IObservable<double> ProgressObs { get; }

        public IObservable<DeviceBluetooth> ItemFoundObs { get; }

        /// <summary>
        ///     If true the bluetooth module will only search for Alrinia devices.
        /// </summary>
        /// <inheritdoc cref="IDiscoveryAgent{DeviceBluetooth}.IsAlriniaDeviceFilterEnabled" />
        public bool IsAlriniaDeviceFilterEnabled { get; set; }

        #endregion Properties

        #region Methods

        public void Dispose()
        {
            // Cancels and detaches handlers synchronously; the returned task is already complete,
            // so nothing waits for a running scan to end.
            StopDiscoveryAsync();
        }

        /// <summary>
        /// Wrapper that starts the search without returning a task; control returns to the caller
        /// at the first await.
        /// </summary>
        public async void StartDiscovery()
        {
            await StartDiscoveryAsync();
        }

        public async void StopDiscovery()
        {
            await StopDiscoveryAsync();
        }

        /// <summary>
        /// Tears down any existing component, then builds a new one on the thread pool and gives it
        /// the supported OUI strings. A null OUI list is passed on as an empty list. The new
        /// component has no handlers registered.
        /// </summary>
        public async Task ResetCacheAsync(CancellationToken cancellationToken)
        {
            if (_isDiscoveringController.GetSubject().Value)
                throw new InvalidOperationException("Discovery already in progress");

            if (_bluetoothComponent != null)
            {
                UnregisterEventHandler();
                _bluetoothComponent.Dispose();
                _bluetoothComponent = null;
            }

            // The token only stops the work from starting if it is already cancelled; it does not
            // interrupt work that is already running.
            await Task.Run(() =>
                           {
                               _bluetoothComponent = new BluetoothComponent();

                               var allOUIs = EBluetoothOUIExtension.GetAllSupportedBluetoothOUIs();
                               var ouis = allOUIs != null
                                              ? allOUIs.Select(x => x.GetStringValue()).ToList()
                                              : new List<string>();
                               _bluetoothComponent.ResetDeviceList(ouis);
                           }, cancellationToken);
        }

        public async Task StartDiscoveryAsync()
        {
            if (_isDiscoveringController.GetSubject().Value)
                throw new InvalidOperationException("Discovery already in progress");

            // Set before the handlers are registered so that the first completion event counts as
            // part of the initial search.
            _initialSearch = true;
            // Captured before the first await, so devices are later posted back to the caller's
            // context; a caller with no context gets direct notifications.
            var currentContext = SynchronizationContext.Current;
            // Clearing means statuses from a previous search do not carry over into this one.
            _bluetoothDevices.Clear();

            _bluetoothComponent = new BluetoothComponent();
            RegisterEventHandler(currentContext);

            // A fresh source is made per search before it is announced, so a stop of an earlier
            // search does not end this one.
            _cancellationSource = new CancellationTokenSource();

            _isDiscoveringController.GetSubject().OnNext(true);

            // A stop requested before this point, such as by an observer of the start, ends the
            // search right away; the flag is reset to false so observers see it end.
            if (_cancellationSource != null && _cancellationSource.IsCancellationRequested)
            {
                _isDiscoveringController.GetSubject().OnNext(false);
                return;
            }

            // Cached devices enter the list as Unknown and are then marked NotVisible; the list's
            // entries stay unpublished here, because GetCachedDevices already published its own
            // copies.
            var cachedDevices = await GetCachedDevices();
            AddDevicesToResultList(cachedDevices);
            UpdateDeviceStatusInList(EDiscoveringStatus.Unknown, EDiscoveringStatus.NotVisible);

            // Second cancellation check: a stop while cached devices were loading skips the scan
            // and lowers the flag.
            if (_cancellationSource != null && _cancellationSource.IsCancellationRequested)
            {
                _isDiscoveringController.GetSubject().OnNext(false);
                return;
            }

            // Progress events fire during this scan and move the devices they report to
            // VisibleAndKnown or VisibleAndKnownConnected.
            await GetVisibleDevices(_cancellationSource);
            // With cached devices A and B and a scan that reports only A, A ends as
            // VisibleAndKnown and B changes from NotVisible to NotVisibleButKnown.
            UpdateDeviceStatusInList(EDiscoveringStatus.NotVisible, EDiscoveringStatus.NotVisibleButKnown);


            _isDiscoveringController.GetSubject().OnNext(false);

            // Handlers are detached before disposal so that no late event reaches a disposed
            // component.
            if (_bluetoothComponent != null)
            {
                UnregisterEventHandler();
                _bluetoothComponent.Dispose();
                _bluetoothComponent = null;
            }
        }

        /// <summary>
        /// Cancel(false) runs every registered callback before throwing any aggregated exception.
        /// Detaching the handlers stops further list updates, but StartDiscoveryAsync still waits
        /// for its scan task to return.
        /// </summary>
        public Task StopDiscoveryAsync()
        {
            _cancellationSource?.Cancel(false);
            _bluetoothComponent?.CancelDiscoveryInProgress();
            UnregisterEventHandler();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Runs on the thread pool, and any exception yields an empty list. With invokeProgress,
        /// devices are published immediately as NotVisible, while the returned copies are marked
        /// Unknown.
        /// </summary>
        protected Task<List<DeviceBluetooth>> GetCachedDevices(bool invokeProgress = true)
        {
            return Task.Run(() =>
                            {
                                var btDevices = new List<DeviceBluetooth>();

                                try
                                {
                                    var devices = _bluetoothComponent.GetCachedDevices();

                                    if (devices.Any())
                                    {
                                        if (invokeProgress)
                                        {
                                            AddToObservable(devices, _synchronizationContext,
                                                EDiscoveringStatus.NotVisible);
                                        }

                                        btDevices.AddRange(
                                            BluetoothDeviceInfoMapper.MapDeviceInfo(devices,
                                                EDiscoveringStatus.Unknown));
                                    }
                                }
                                catch (Exception)
                                {
                                    // bt is turned off
                                }

                                return btDevices;
                            });
        }

        /// <summary>
        /// Without a source, a new one is made that nothing ever cancels. If the token is already
        /// cancelled when the task is scheduled, the task ends as cancelled without scanning, and
        /// awaiting it throws.
        /// </summary>
        protected Task GetVisibleDevices(CancellationTokenSource cts = null)
        {
            if (cts == null)
                cts = new CancellationTokenSource();

            return Task.Run(() =>
                            {
                                _bluetoothComponent.DiscoverVisibleDevices(cts.Token);
                            }, cts.Token);
        }

        /// <summary>
        /// Builds a new device object from each info, with the address in its "C" format, sets the
        /// given status and publishes it; a null array throws.
        /// </summary>
        private void AddToObservable(BluetoothDeviceInfo[] devices, SynchronizationContext sc,
            EDiscoveringStatus discoveringStatus)
        {
            if (devices == null)
                throw new ArgumentNullException("devices");

            foreach (var deviceBluetooth in devices)
            {
                var btDevice = new DeviceBluetooth(deviceBluetooth.DeviceName,
                                                   deviceBluetooth.DeviceAddress.ToString("C"),
                                                   EBluetoothType.ITH)
                               {
                                   IsAuthenticated = deviceBluetooth.Authenticated,
                                   LastSeen = deviceBluetooth.LastSeen,
                                   LastUsed = deviceBluetooth.LastUsed
                               };

                btDevice.DiscoveringStatus = discoveringStatus;

                InvokeDeviceFound(btDevice, sc);
            }
        }

        private void InvokeDeviceFound(DeviceBluetooth btDevice, SynchronizationContext sc)
        {
            if (sc != null)
            {
                // Post is asynchronous, so OnNext runs later on the captured context rather than
                // inside this call.
                sc.Post(e => { _deviceFoundController.OnNext(btDevice); }, null);
            }
            else
            {
                _deviceFoundController.OnNext(btDevice);
            }
        }

        private List<DeviceBluetooth> CreateBtDevices(BluetoothDeviceInfo[] devices,
            EDiscoveringStatus discoveringStatus)
        {
            if (devices == null)
                throw new ArgumentNullException("devices");

            var btDevices = new List<DeviceBluetooth>();
            foreach (var deviceInfo in devices)
            {
                var newDevice = new DeviceBluetooth(deviceInfo.DeviceName,
                                                    deviceInfo.DeviceAddress.ToString("C"),
                                                    EBluetoothType.ITH)
                                {
                                    DiscoveringStatus = discoveringStatus,
                                    IsAuthenticated = deviceInfo.Authenticated,
                                    LastSeen = deviceInfo.LastSeen,
                                    LastUsed = deviceInfo.LastUsed
                                };
                btDevices.Add(newDevice);
            }

            return btDevices;
        }

        /// <summary>
        /// Only changes statuses in place; nothing is published, so subscribers see the new status
        /// only if they hold the same instances.
        /// </summary>
        private void UpdateDeviceStatusInList(EDiscoveringStatus oldStatus, EDiscoveringStatus newStatus)
        {
            var results = _bluetoothDevices.FindBtDevices(oldStatus);

            foreach (var btDevice in results)
            {
                btDevice.DiscoveringStatus = newStatus;
            }
        }

        /// <summary>
        /// Merges by address. For an existing entry, only its name can change, and only when the
        /// old name starts with "00:"; for example, an entry named "00:1A..." takes the cached name
        /// "Sensor". Its status stays as it is.
        /// </summary>
        private void AddDevicesToResultList(List<DeviceBluetooth> cachedDevices)
        {
            if (cachedDevices == null)
                throw new ArgumentNullException("cachedDevices");

            foreach (var cachedDevice in cachedDevices)
            {
                var existDevice = _bluetoothDevices.FindBtDevice(cachedDevice.Address);
                if (existDevice != null)
                {
                    if (existDevice.Name != cachedDevice.Name && existDevice.Name.StartsWith("00:"))
                    {
                        // update deviceName
                        existDevice.Name = cachedDevice.Name;
                    }
                }
                else
                {
                    _bluetoothDevices.Add(cachedDevice);
                }
            }
        }

        /// <summary>
        /// Detaching first keeps handlers from being attached twice; with no component, nothing is
        /// attached and the context is not stored.
        /// </summary>
        private void RegisterEventHandler(SynchronizationContext currentContext)
        {
            if (_bluetoothComponent == null)
                return;

            UnregisterEventHandler();
            _synchronizationContext = currentContext;

            _bluetoothComponent.DiscoverDevicesProgress += BluetoothComponentOnDiscoverDevicesProgress;
            _bluetoothComponent.DiscoverDevicesComplete += BluetoothComponentOnDiscoverDevicesComplete;
        }

        /// <summary>
        /// An error after the initial completion cancels the current search's source, which
        /// StartDiscoveryAsync checks only at fixed points and which was passed to the scan.
        /// </summary>
        private void BluetoothComponentOnDiscoverDevicesComplete(object sender, DiscoverDevicesEventArgs e)
        {
            if (_initialSearch)
            {
                _initialSearch = false;
            }
            else
            {
                if (e.Error != null)
                {
                    _cancellationSource?.Cancel();
                }
                else
                {
                    try
                    {
                        // Only PlatformNotSupportedException is swallowed here; any other
                        // exception propagates to the code that raised the event.
                        UpdateCachedDevicesStatus();
                    }
                    catch (PlatformNotSupportedException)
                    {
                        // Not supported, according docu. Should not appear over usb or local bluetooth.
                    }
                }
            }
        }

        /// <summary>
        /// Only connected devices are refreshed, so each one ends as VisibleAndKnownConnected and
        /// is published again.
        /// </summary>
        private void UpdateCachedDevicesStatus()
        {
            if (_bluetoothComponent == null)
                return;

            var cachedDevices = _bluetoothComponent.GetCachedDevices();

            foreach (var cachedDevice in cachedDevices)
            {
                if (cachedDevice.Connected)
                {
                    UpdateOrCreateDeviceAndInvokeEvent(cachedDevice);
                }
            }
        }

        private void UnregisterEventHandler()
        {
            if (_bluetoothComponent == null)
                return;

            _bluetoothComponent.DiscoverDevicesProgress -= BluetoothComponentOnDiscoverDevicesProgress;
            _bluetoothComponent.DiscoverDevicesComplete -= BluetoothComponentOnDiscoverDevicesComplete;
        }

        /// <summary>
        /// Each device in a progress batch is merged and published separately, so one device can be
        /// published several times in a search.
        /// </summary>
        private void BluetoothComponentOnDiscoverDevicesProgress(object sender, DiscoverDevicesEventArgs e)
        {
            foreach (var device in e.Devices)
            {
                UpdateOrCreateDeviceAndInvokeEvent(device);
            }
        }

        /// <summary>
        /// A fresh object is built and then merged into any existing entry with the same address.
        /// The existing instance is kept and published, so earlier subscribers see the same object
        /// updated. Its status and timestamps are always overwritten, its name only when the old
        /// name starts with "00:", and its SSP flag only when the new value is known.
        /// </summary>
        private void UpdateOrCreateDeviceAndInvokeEvent(BluetoothDeviceInfo device)
        {
            var bluetoothDevice = new DeviceBluetooth(device.DeviceName,
                                                      device.DeviceAddress.ToString("C"),
                                                      EBluetoothType.ITH)
                                  {
                                      IsAuthenticated = device.Authenticated,
                                      LastSeen = device.LastSeen,
                                      LastUsed = device.LastUsed,
                                      DiscoveringStatus = device.Connected
                                                              ? EDiscoveringStatus.VisibleAndKnownConnected
                                                              : EDiscoveringStatus.VisibleAndKnown
                                  };

            if (device.SspSupported.HasValue)
            {
                bluetoothDevice.IsSspSupported = device.SspSupported;
            }

            var existDevice = _bluetoothDevices.FindBtDevice(bluetoothDevice.Address);
            if (existDevice != null)
            {
                existDevice.DiscoveringStatus = bluetoothDevice.DiscoveringStatus;
                if (existDevice.Name != bluetoothDevice.Name && existDevice.Name.StartsWith("00:"))
                {
                    // update deviceName
                    existDevice.Name = bluetoothDevice.Name;
                }

                existDevice.LastSeen = bluetoothDevice.LastSeen;
                existDevice.LastUsed = bluetoothDevice.LastUsed;
                existDevice.IsAuthenticated = bluetoothDevice.IsAuthenticated;
                if (bluetoothDevice.IsSspSupported.HasValue)
                    existDevice.IsSspSupported = bluetoothDevice.IsSspSupported;

                InvokeDeviceFound(existDevice, _synchronizationContext);
            }
            else
            {
                // An unknown address is added as a new entry and published at once.
                _bluetoothDevices.Add(bluetoothDevice);
                InvokeDeviceFound(bluetoothDevice, _synchronizationContext);
            }
        }

        #endregion Methods
    }
}
