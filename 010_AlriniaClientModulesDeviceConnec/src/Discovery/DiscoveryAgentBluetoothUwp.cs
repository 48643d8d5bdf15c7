/*
 * Runs Bluetooth device discovery on Windows by combining an association-endpoint DeviceWatcher
 * with a BLE advertisement watcher. Added and updated endpoints become DeviceBluetoothUwp objects,
 * are kept in LastDiscoveryResult, and are pushed to ItemFoundObs; with the filter on, devices
 * whose address is not known are held in UnknownDevices until a matching BLE advertisement
 * releases them. Until StopDiscoveryAsync sets the stop flag, each watcher restarts itself
 * whenever it stops, so enumeration repeats. StartDiscoveryAsync awaits a TaskCompletionSource
 * that SetStoppedResult completes only after a stop was requested and neither watcher reports
 * Started. ResetCacheAsync unpairs the last results and may only run while discovery is off.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Devices.Enumeration;
using Windows.Foundation;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery
{
    /// <summary>
    ///     DiscoveryAgent for UWP
    /// </summary>
    public class DiscoveryAgentBluetoothUwp : IDiscoveryAgent<DeviceBluetooth>, IDisposable
    {
        // ReSharper disable InconsistentNaming
        private const string BTHPROPS_DLL = "bthprops.cpl";

        /// <summary>
        /// AQS filter for the association watcher that matches endpoints whose protocol id equals
        /// either of the two GUIDs.
        /// </summary>
        private const string BLUETOOTH_DEVICE_SELECTOR =
            "System.Devices.Aep.ProtocolId:=\"{BB7BB05E-5972-42B5-94FC-76EAA7084D49}\" OR " +
            "(System.Devices.Aep.ProtocolId:=\"{e0cbf06c-cd8b-4647-bb8a-263b43f0f974}\")";

        // ReSharper restore InconsistentNaming
        [DllImport(BTHPROPS_DLL, SetLastError = true, EntryPoint = "BluetoothRemoveDevice",
            CharSet = CharSet.Unicode)]
        // a platform dependent interop method, obtaining the result requires special API or privileges
        internal static extern int BluetoothRemoveDevice(byte[] pAddress);

        /// <summary>
        /// Extra properties the watcher is asked to fetch, so they are present in each
        /// DeviceInformation and DeviceInformationUpdate that the Added and Updated handlers read.
        /// </summary>
        private readonly string[] _requestedProperties = new[]
        {
            DeviceBluetoothUwpProperties.DeviceAddressProperty, DeviceBluetoothUwpProperties.IsConnectedProperty,
            DeviceBluetoothUwpProperties.SignalStrengthProperty, DeviceBluetoothUwpProperties.IsPairedProperty,
            DeviceBluetoothUwpProperties.IsPresentProperty
        };

        /// <summary>
        /// Guards the check-and-set in SetStoppedResult, which both watchers' Stopped handlers can
        /// reach.
        /// </summary>
        private readonly object _lockObject = new object();
        /// <summary>
        /// Cleared at each start. Single calls are synchronized by the collection, but LINQ lookups
        /// enumerate it, so they lock SyncRoot around the whole query.
        /// </summary>
        public readonly SynchronizedCollection<DeviceBluetooth> LastDiscoveryResult = new SynchronizedCollection<DeviceBluetooth>();
        private readonly IObservable<DeviceInformation> _btDeviceAdded;

        private readonly IObservable<DeviceInformationUpdate> _btDeviceUpdated;
        private readonly IObservable<object> _btDevWatcherStopped;
        private readonly IObservable<object> _bleAdvertiserStopped;
        private readonly IObservable<BluetoothLEAdvertisementReceivedEventArgs> _bleAdvertiserReceived;
        private readonly IObservable<object> _btEnumerationCompleted;

        private readonly CompositeDisposable _compositeDisposable;
        private readonly ReplaySubject<DeviceBluetooth> _deviceFoundController;
        private readonly DeviceWatcher _deviceWatcher;
        private readonly BluetoothLEAdvertisementWatcher _bleAdvertiser;
        private readonly BehaviorSubjectEx<bool> _isDiscoveringController;
        /// <summary>
        /// Set once the run's task has been completed, so SetStoppedResult completes it only once
        /// per run.
        /// </summary>
        private bool _stopResultSet;
        /// <summary>
        /// Created anew for each run. StartDiscoveryAsync awaits it and SetStoppedResult completes
        /// it, so it must exist before the watchers can report a stop.
        /// </summary>
        private TaskCompletionSource<bool> _deviceWatcherTask;
        public bool IsAlriniaDeviceFilterEnabled { get; set; } = true;
        /// <summary>
        /// While false, the Stopped handlers restart their watcher instead of ending the run.
        /// </summary>
        private bool _stopDiscoveryCommandCalled;
        /// <summary>
        /// Captured at start and passed to InvokeDeviceFound with each found device.
        /// </summary>
        private SynchronizationContext _synchronizationContext;

        /// <summary>
        /// Adapter address in colon form, computed and cached by the first IsOldDevice call.
        /// </summary>
        private string CurrentAdapterAddress { get; set; }

        /// <summary>
        /// Lowercased prefix strings from the enum. OnBleAdvertisementReceived later adds full
        /// lowercased addresses, so IsKnownOUI can match whole addresses as well as prefixes.
        /// </summary>
        private IList<string> SupportedOuIs { get; } = new List<string>
        {
            EBluetoothOUI.Alrinia.GetStringValue().ToLowerInvariant(),
            EBluetoothOUI.Alrinia_v2.GetStringValue().ToLowerInvariant(),
            EBluetoothOUI.Matricom.GetStringValue().ToLowerInvariant(),
            EBluetoothOUI.Unknown.GetStringValue().ToLowerInvariant()
        };

        /// <summary>
        /// Devices held back by the filter, keyed by their Address string. An entry is moved into
        /// the results when an advertisement arrives for an address that produces the same key.
        /// </summary>
        private ConcurrentDictionary<string, DeviceBluetoothUwp> UnknownDevices { get; } = new ConcurrentDictionary<string, DeviceBluetoothUwp>();

        /// <summary>
        ///     ctor
        /// </summary>
        public DiscoveryAgentBluetoothUwp()
        {
            // Every event subscription made below goes into this container, so Dispose detaches
            // all of them at once.
            _compositeDisposable = new CompositeDisposable();
            _isDiscoveringController = new BehaviorSubjectEx<bool>(false);
            IsDiscoveringObs = _isDiscoveringController.GetSubject();

            // A ReplaySubject with no buffer limit, so a late subscriber receives every device
            // pushed since construction, including devices from earlier runs.
            _deviceFoundController = new ReplaySubject<DeviceBluetooth>();
            ItemFoundObs = _deviceFoundController;

            _deviceWatcher = DeviceInformation.CreateWatcher(
                BLUETOOTH_DEVICE_SELECTOR,
                _requestedProperties,
                DeviceInformationKind.AssociationEndpoint);

            // Active scanning also asks devices for scan responses. The filter's service UUID
            // limits Received events to advertisements that list it.
            _bleAdvertiser = new BluetoothLEAdvertisementWatcher
            {
                ScanningMode = BluetoothLEScanningMode.Active,
                AdvertisementFilter = new BluetoothLEAdvertisementFilter()
            };
            var serviceUuid = new Guid("64582145-0157-4d28-b889-3a430be718d4");
            _bleAdvertiser.AdvertisementFilter.Advertisement.ServiceUuids.Add(serviceUuid);
            // FromEventPattern attaches the handler only on subscription. Each event is subscribed
            // exactly once here and stays attached until _compositeDisposable is disposed.
            _btEnumerationCompleted = Observable.FromEventPattern<TypedEventHandler<DeviceWatcher, object>, object>(
                handler => _deviceWatcher.EnumerationCompleted += handler,
                handler => _deviceWatcher.EnumerationCompleted -= handler);
            _compositeDisposable.Add(_btEnumerationCompleted.Subscribe(x => { OnEnumerationCompleted(); }));
            _bleAdvertiserReceived = Observable.FromEventPattern<TypedEventHandler<BluetoothLEAdvertisementWatcher, BluetoothLEAdvertisementReceivedEventArgs>, BluetoothLEAdvertisementReceivedEventArgs>(
                handler => _bleAdvertiser.Received += handler,
                handler => _bleAdvertiser.Received -= handler).Select(x => x.EventArgs);
            _compositeDisposable.Add(_bleAdvertiserReceived.Subscribe(OnBleAdvertisementReceived));
            _btDevWatcherStopped = Observable.FromEventPattern<TypedEventHandler<DeviceWatcher, object>, object>(
                handler => _deviceWatcher.Stopped += handler,
                handler => _deviceWatcher.Stopped -= handler);
            _compositeDisposable.Add(_btDevWatcherStopped.Subscribe(x => { OnDeviceWatcherStopped(); }));

            _bleAdvertiserStopped =
                Observable.FromEventPattern<TypedEventHandler<BluetoothLEAdvertisementWatcher, BluetoothLEAdvertisementWatcherStoppedEventArgs>, object>(
                    handler => _bleAdvertiser.Stopped += handler,
                    handler => _bleAdvertiser.Stopped -= handler);
            _compositeDisposable.Add(_bleAdvertiserStopped.Subscribe(x => { OnBleAdvertiserStopped(); }));
            _btDeviceAdded = Observable.FromEventPattern<TypedEventHandler<DeviceWatcher, DeviceInformation>, DeviceInformation>(
                handler => _deviceWatcher.Added += handler,
                handler => _deviceWatcher.Added -= handler).Select(x => x.EventArgs);
            // Pipeline for new endpoints: drop those whose adapter address differs from the
            // current adapter (blocking on IsOldDevice's task), wrap each in a DeviceBluetoothUwp,
            // skip Ids already in LastDiscoveryResult, then let AddDevice decide whether to store
            // and publish it.
            _compositeDisposable.Add(_btDeviceAdded.Where(x => !IsOldDevice(x).Result).Select(TransformToDevice)
                .Where(x =>
                {
                    lock (LastDiscoveryResult.SyncRoot)
                    {
                        return LastDiscoveryResult.FirstOrDefault(y => x.Id == ((DeviceBluetoothUwp)y).Id) == null;
                    }
                })
                .Do(AddDevice).Subscribe(y => { }));
            _btDeviceUpdated = Observable.FromEventPattern<TypedEventHandler<DeviceWatcher, DeviceInformationUpdate>, DeviceInformationUpdate>(
                handler => _deviceWatcher.Updated += handler,
                handler => _deviceWatcher.Updated -= handler).Select(x => x.EventArgs);
            // Updates go to UpdateDevice, which ignores Ids not already in LastDiscoveryResult.
            _compositeDisposable.Add(_btDeviceUpdated.Do(UpdateDevice).Subscribe());
        }

        /// <summary>
        ///     If Discovery already running nothing will happen:
        ///     To get the current state use DiscoveryStatus
        /// </summary>
        public void StartDiscovery() { StartDiscoveryAsync(); }

        /// <summary>
        ///     Stop Discovery
        /// </summary>
        public async void StopDiscovery() { await StopDiscoveryAsync(); }

        /// <summary>
        ///     HasSubscribers discovery state change info
        /// </summary>
        public IObservable<bool> IsDiscoveringObs { get; set; }

        /// <summary>
        ///     Values from 0.0 to 1.0 where 1.0 represents 100% complete.
        /// </summary>
        public IObservable<double> ProgressObs { get; }

        /// <summary>
        ///     HasSubscribers scanning item info
        /// </summary>
        public IObservable<DeviceBluetooth> ItemFoundObs { get; }

        /// <summary>
        ///     Start Discovery
        /// </summary>
        public async Task StartDiscoveryAsync()
        {
            // A second start during a run throws instead of restarting the watchers.
            if (_isDiscoveringController.GetSubject().Value)
            {
                throw new InvalidOperationException("Discovery already in progress");
            }

            try
            {
                // Both flags are reset so the Stopped handlers restart watchers again and
                // SetStoppedResult can complete this run's task.
                _stopResultSet = false;
                _stopDiscoveryCommandCalled = false;

                var synchronizationContext = SynchronizationContext.Current;
                // Only the collection is cleared; ItemFoundObs still replays devices from earlier
                // runs.
                LastDiscoveryResult.Clear();
                _synchronizationContext = synchronizationContext;
                _isDiscoveringController.GetSubject().OnNext(true);

                // The LE watcher starts before the task is created. The association watcher starts
                // only after the task exists, because its Stopped event leads to SetStoppedResult,
                // which completes that task.
                _bleAdvertiser.Start();

                _deviceWatcherTask = new TaskCompletionSource<bool>();
                _deviceWatcher.Start();
                // Completes only when SetStoppedResult runs after a stop request, so this await
                // covers the whole discovery run.
                await _deviceWatcherTask.Task;
            }
            catch (Exception ex)
            {
                // On failure the flags are set as though a stop had already finished. Stopped
                // events then neither restart the watchers nor complete the task again, and
                // subscribers are told discovery is off.
                Log.Debug($"StartDiscoveryAsync failed: {ex.Message}");
                _stopDiscoveryCommandCalled = true;
                _stopResultSet = true;
                _bleAdvertiser.Stop();
                _isDiscoveringController.GetSubject().OnNext(false);
            }
        }

        /// <summary>
        ///     Stop Discovery
        /// </summary>
        public Task StopDiscoveryAsync()
        {
            // Set first, so the Stopped events caused below end the run instead of restarting the
            // watchers.
            _stopDiscoveryCommandCalled = true;

            // A watcher that is already stopped or stopping is not stopped again; only the LE
            // watcher still needs stopping while the association watcher is stopping.
            if (_deviceWatcher.Status == DeviceWatcherStatus.Stopped ||
                _deviceWatcher.Status == DeviceWatcherStatus.Stopping)
            {
                if (_deviceWatcher.Status == DeviceWatcherStatus.Stopping)
                {
                    // The association watcher is already stopping, so only the LE watcher is
                    // stopped here. Its Stopped event then reaches SetStoppedResult.
                    _bleAdvertiser.Stop();
                }

                // is already stopped
                return Task.CompletedTask;
            }

            // Stop and let the Stopped event finish the DiscoveryTask
            if (_deviceWatcher.Status == DeviceWatcherStatus.Started ||
                _deviceWatcher.Status == DeviceWatcherStatus.EnumerationCompleted)
            {
                _deviceWatcher.Stop();
                _bleAdvertiser.Stop();
            }
            else if (_deviceWatcher.Status == DeviceWatcherStatus.Aborted)
            {
                // An aborted association watcher is left as it is. Stopping the LE watcher leads
                // to SetStoppedResult, which treats Aborted as not Started.
                _bleAdvertiser.Stop();
            }

            // The returned task is already complete; callers who need to know when the run has
            // ended must await StartDiscoveryAsync. A watcher in the Created state falls through
            // with nothing stopped.
            return Task.CompletedTask;
        }

        /// <summary>
        ///     OnBleAdvertisementReceived
        /// </summary>
        /// <param name="e">BluetoothLEAdvertisementReceivedEventArgs</param>
        private void OnBleAdvertisementReceived(BluetoothLEAdvertisementReceivedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // X12 formats the 48-bit address as twelve hex digits. The loop inserts a colon on
            // each even i (0, 2, 4, 6, 8), each one three characters after the previous colon.
            // "AABBCCDDEEFF" becomes "AA:BB:CCDDEEFF" after two passes and "AA:BB:CC:DD:EE:FF"
            // after five.
            string bluetoothAddress = e.BluetoothAddress.ToString("X12");
            for (int i = 0; i < 9; i++)
            {
                if (i % 2 == 0)
                {
                    int indexColon = bluetoothAddress.LastIndexOf(":", StringComparison.Ordinal);
                    bluetoothAddress = indexColon == -1 ? bluetoothAddress.Insert(2, ":") : bluetoothAddress.Insert(indexColon + 3, ":");
                }
            }

            // Despite the name, this holds the whole lowercased address, e.g. "aa:bb:cc:dd:ee:ff",
            // not just its prefix.
            string oui = bluetoothAddress.ToLowerInvariant();

            // Only connectable advertisements and scan responses are handled; other types are
            // dropped.
            if (e.AdvertisementType != BluetoothLEAdvertisementType.ConnectableUndirected &&
                e.AdvertisementType != BluetoothLEAdvertisementType.ConnectableDirected &&
                e.AdvertisementType != BluetoothLEAdvertisementType.ScanResponse)
            {
                return;
            }

            // The service UUID is checked again on the advertisement itself, compared as a string
            // with case ignored.
            if (!e.Advertisement.ServiceUuids.Any(advertisementServiceUuid =>
                "64582145-0157-4d28-b889-3a430be718d4".Equals(advertisementServiceUuid.ToString(), StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            // An address that is already listed has been handled before, so each address is
            // released from UnknownDevices at most once.
            if (SupportedOuIs.Contains(oui))
            {
                return;
            }

            // Adding the full address makes IsKnownOUI accept this device in later AddDevice and
            // UpdateDevice calls, even with the filter on.
            SupportedOuIs.Add(oui);

            // A device held back by the filter is moved into the results and published. If none is
            // held yet, the address is still recorded, so a later AddDevice for it is accepted
            // directly.
            if (UnknownDevices.TryRemove(oui, out var device))
            {
                LastDiscoveryResult.Add(device);
                InvokeDeviceFound(device, _synchronizationContext);
            }
        }

        /// <summary>
        ///     Reset bluetooth cache
        /// </summary>
        public async Task ResetCacheAsync(CancellationToken cancellationToken)
        {
            // Unpairing while watchers are running is refused in the same way as a second start.
            if (_isDiscoveringController.GetSubject().Value)
            {
                throw new InvalidOperationException("Discovery already in progress");
            }

            // A snapshot is taken so that later changes to LastDiscoveryResult do not affect the
            // loop.
            var removeDeviceList = LastDiscoveryResult.ToList();
            // Runs on the thread pool. If the token is already cancelled before the work starts,
            // the returned task is cancelled and the await throws.
            await Task.Run(async () =>
            {
                foreach (var removeDevice in removeDeviceList)
                {
                    // Cancellation is checked once per device, so an unpair already in progress is
                    // allowed to finish.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    if (removeDevice is DeviceBluetoothUwp removeTarget)
                    {
                        // Devices that are not paired are skipped; only paired entries are
                        // unpaired.
                        if (!removeTarget.DeviceInformation.Pairing.IsPaired)
                        {
                            continue;
                        }

                        await removeTarget.DeviceInformation.Pairing.UnpairAsync();
                    }
                }
            }, cancellationToken);
        }

        /// <summary>
        ///     Remove all connected Aumadevices from cache.
        /// </summary>
        private async Task RemoveDevices()
        {
            // Lists every device matching the Bluetooth device selector and passes each address to
            // RemoveBluetoothDeviceFromCache, which ignores addresses that fail its own check.
            var bluetoothDevices =
                await DeviceInformation.FindAllAsync(BluetoothDevice.GetDeviceSelector()).AsTask().ConfigureAwait(false);
            foreach (var bluetoothDevice in bluetoothDevices)
            {
                var bluetoothAddress = DeviceInformationImpl.GetAddress(bluetoothDevice.Id);
                RemoveBluetoothDeviceFromCache(bluetoothAddress);
            }
        }

        /// <summary>
        ///     Remove a device from BT cache.
        /// </summary>
        /// <param name="address">The Bluetooth address of a device.</param>
        private void RemoveBluetoothDeviceFromCache(string address)
        {
            // byte.Parse below throws on any part that is not hex, so only addresses that pass
            // this check reach the split.
            if (!address.IsAlriniaDeviceBluetoothAddress())
            {
                return;
            }

            // The address bytes are parsed from hex and reversed, so the least significant byte
            // comes first in the array passed to BluetoothRemoveDevice. Addresses that fail
            // IsAlriniaDeviceBluetoothAddress are never removed.
            _ = BluetoothRemoveDevice(address.Split(':')
                .Select(x => byte.Parse(x, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).Reverse().ToArray());
        }

        /// <summary>
        /// Without a stop request the LE watcher is started again at once; otherwise the run may
        /// end.
        /// </summary>
        private void OnBleAdvertiserStopped()
        {
            if (!_stopDiscoveryCommandCalled)
            {
                _bleAdvertiser.Start();
                return;
            }

            SetStoppedResult();
        }

        /// <summary>
        /// Called from both Stopped handlers. The run ends only when neither watcher reports
        /// Started and this run's task has not been completed yet.
        /// </summary>
        private void SetStoppedResult()
        {
            // A quick check without the lock handles the common case where a watcher is still
            // running.
            if (_bleAdvertiser.Status == BluetoothLEAdvertisementWatcherStatus.Started ||
                _deviceWatcher.Status == DeviceWatcherStatus.Started ||
                _stopResultSet)
            {
                return;
            }

            // The same check is repeated under the lock, so two Stopped handlers on different
            // threads cannot both complete the task, which would make SetResult throw.
            lock (_lockObject)
            {
                if (_bleAdvertiser.Status == BluetoothLEAdvertisementWatcherStatus.Started ||
                    _deviceWatcher.Status == DeviceWatcherStatus.Started ||
                    _stopResultSet)
                {
                    return;
                }

                // Discovery is reported as off before the task completes, so code after the await
                // in StartDiscoveryAsync already sees the false state.
                _isDiscoveringController.GetSubject().OnNext(false);
                _deviceWatcherTask.SetResult(true);
                _stopResultSet = true;
            }
        }

        /// <summary>
        /// Together with OnEnumerationCompleted this forms the repeat loop: when enumeration
        /// completes the watcher is stopped, and Stopped starts it again, until a stop request
        /// breaks the cycle.
        /// </summary>
        private void OnDeviceWatcherStopped()
        {
            if (!_stopDiscoveryCommandCalled)
            {
                _deviceWatcher.Start();
                return;
            }

            SetStoppedResult();
        }

        /// <summary>
        /// Each completed enumeration stops the watcher so the Stopped handler can start a new
        /// pass. After a stop request the watcher is left alone.
        /// </summary>
        private void OnEnumerationCompleted()
        {
            Log.Debug($"OnEnumerationCompleted: _stopDiscoveryCommandCalled {_stopDiscoveryCommandCalled}");

            if (!_stopDiscoveryCommandCalled)
            {
                _deviceWatcher.Stop();
            }
        }

        /// <summary>
        /// Applies property changes to an already stored device and publishes it again, so
        /// ItemFoundObs can carry the same object several times.
        /// </summary>
        private void UpdateDevice(DeviceInformationUpdate obj)
        {
            DeviceBluetoothUwp device;
            // Updates are matched by Id. Devices held only in UnknownDevices are not in this list,
            // so their updates are dropped.
            lock (LastDiscoveryResult.SyncRoot)
            {
                device = LastDiscoveryResult.FirstOrDefault(x => ((DeviceBluetoothUwp)x).Id.Equals(obj.Id)) as DeviceBluetoothUwp;
            }

            if (device == null)
            {
                return;
            }

            foreach (var v in obj.Properties)
            {
                Log.Debug("{0} {1}", v.Key, v.Value);
            }

            // An LE-only entry takes its name from a non-LE entry with the same address whose name
            // is a real name and not just the address.
            if (device.BluetoothType == EBluetoothType.LEOnly)
            {
                // is AlriniaDeviceStorageStorage entry available?
                DeviceBluetooth storageDevice;
                lock (LastDiscoveryResult.SyncRoot)
                {
                    storageDevice =
                        LastDiscoveryResult.FirstOrDefault(
                            x => x.Address == device.Address && x.Name != device.Address &&
                                 x.BluetoothType != EBluetoothType.LEOnly);
                }

                if (storageDevice != null)
                {
                    device.Name = storageDevice.Name;
                }
            }

            // A non-empty display name in the update overrides the name set above.
            var name = obj.GetDisplayName();
            // update name if necessary
            if (!string.IsNullOrEmpty(name) && device.Name != name)
            {
                device.Name = name;
            }

            // A connection flag in the update maps true to Paired and false to Unpaired. If the
            // update has no such flag, the status is left unchanged here.
            var isConnected = obj.IsConnected();
            if (isConnected != null)
            {
                device.DiscoveringStatus = isConnected.GetValueOrDefault()
                    ? EDiscoveringStatus.Paired
                    : EDiscoveringStatus.Unpaired;
            }

            // update signal strength
            var signal = obj.GetRssi();
            if (signal != null && device.Rssi != signal)
            {
                device.Rssi = signal;
            }

            // Any status other than Paired is normalized to Unpaired.
            if (device.DiscoveringStatus != EDiscoveringStatus.Paired)
            {
                device.DiscoveringStatus = EDiscoveringStatus.Unpaired;
            }

            // With the filter on, a known address is published again. An unknown address is also
            // stored in UnknownDevices, but it stays in LastDiscoveryResult.
            if (IsAlriniaDeviceFilterEnabled)
            {
                if (IsKnownOUI(device.Address))
                {
                    InvokeDeviceFound(device, _synchronizationContext);
                    return;
                }

                if (!UnknownDevices.ContainsKey(device.Address))
                {
                    UnknownDevices.TryAdd(device.Address, device);
                }

                return;
            }

            InvokeDeviceFound(device, _synchronizationContext);
        }

        /// <summary>
        /// Stores and publishes a new endpoint, or holds it back in UnknownDevices when the filter
        /// is on and its address is not yet known.
        /// </summary>
        private void AddDevice(DeviceBluetoothUwp device)
        {
            var di = device.DeviceInformation;

            foreach (var v in di.Properties)
            {
                Log.Debug("{0} {1}", v.Key, v.Value);
            }

            // The check combines the device type with an address test.
            if (device.BluetoothType == EBluetoothType.LEOnly && device.Address.IsAlriniaDeviceBluetoothAddress())
            {
                // don't add BleOnly aumadevices
                return;
            }

            // With the filter on, only addresses accepted by IsKnownOUI are stored and published
            // now; the rest wait in UnknownDevices.
            if (IsAlriniaDeviceFilterEnabled)
            {
                if (IsKnownOUI(device.Address))
                {
                    LastDiscoveryResult.Add(device);
                    InvokeDeviceFound(device, _synchronizationContext);
                    return;
                }

                // For a duplicate address, the first device stored in UnknownDevices is kept.
                if (!UnknownDevices.ContainsKey(device.Address))
                {
                    UnknownDevices.TryAdd(device.Address, device);
                }

                return;
            }

            // With the filter off, every device that reaches this method is stored and published.
            LastDiscoveryResult.Add(device);
            InvokeDeviceFound(device, _synchronizationContext);
        }

        /// <summary>
        /// Compares the first eight characters and the whole address, both lowercased.
        /// "AA:BB:CC:DD:EE:FF" checks "aa:bb:cc" and "aa:bb:cc:dd:ee:ff". An address shorter than
        /// eight characters makes Substring throw.
        /// </summary>
        private bool IsKnownOUI(string btDeviceAddress)
        {
            var oui = btDeviceAddress.ToLowerInvariant();

            var ouiWithDashes = oui.Substring(0, 8);
            return SupportedOuIs.Contains(ouiWithDashes) || SupportedOuIs.Contains(oui);
        }

        /// <summary>
        /// Returns true, so the endpoint is dropped, when there is no default adapter or the
        /// endpoint's adapter address differs from the current one, with case ignored.
        /// </summary>
        private async Task<bool> IsOldDevice(DeviceInformation deviceInformation)
        {
            if (CurrentAdapterAddress == null)
            {
                var bluetoothAdapter = await BluetoothAdapter.GetDefaultAsync();
                if (bluetoothAdapter == null)
                {
                    return true;
                }

                // On a little-endian machine the eight bytes of the ulong are reversed into
                // high-first order, e.g. "00-00-AA-BB-CC-DD-EE-FF". Removing the first six
                // characters and swapping dashes gives "AA:BB:CC:DD:EE:FF".
                var bytes = BitConverter.GetBytes(bluetoothAdapter.BluetoothAddress).Reverse().ToArray();
                CurrentAdapterAddress = BitConverter.ToString(bytes).Remove(0, 6).Replace("-", ":");
            }

            return !deviceInformation.GetAdapterAddress().Equals(CurrentAdapterAddress, StringComparison.InvariantCultureIgnoreCase);
        }

        private DeviceBluetoothUwp TransformToDevice(DeviceInformation di)
        {
            // An empty name falls back to the address, so each device has a displayable name.
            var name = string.IsNullOrEmpty(di.Name) ? di.GetAddress() : di.Name;
            return new DeviceBluetoothUwp(di.Id, name, di.GetAddress(), di);
        }

        /// <summary>
        /// Both branches push the device into the replay subject directly, on the thread that
        /// raised the event.
        /// </summary>
        private void InvokeDeviceFound(DeviceBluetooth btDevice, SynchronizationContext sc)
        {
            if (sc != null)
            {
                _deviceFoundController.OnNext(btDevice);
            }
            else
            {
                _deviceFoundController.OnNext(btDevice);
            }
        }

        /// <summary>
        /// Stop is requested before the subscriptions are disposed, so the watchers are told to
        /// stop. Disposing then detaches every handler attached in the constructor.
        /// </summary>
        public void Dispose()
        {
            StopDiscoveryAsync();
            _compositeDisposable.Dispose();
        }
    }
}
