/*
 * Implements a Bluetooth I/O interface on Windows that finds devices through a UWP discovery
 * agent, connects to a chosen device and moves bytes between its connection streams and the shared
 * input buffer. Discovery is driven by two subscriptions on the agent. One copies the agent's
 * discovering flag into the adapter state and completes _discoveryFinished when a run ends; the
 * other turns each found item into a Device and hands it to HandleDeviceDiscovery. Connecting
 * stops any running discovery, opens a connection, watches it for a drop and starts a background
 * reader whose end triggers a disconnect unless cancellation was requested. Disconnecting cancels
 * the reader, closes the connection and waits for the reader before the device is marked
 * disconnected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Common.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.IO;
using Windows.Devices.Bluetooth;
using Windows.Devices.Enumeration;

namespace Alrinia.FX.App.Common.CS2.Core
{
    public class BluetoothInterfaceUwp : IoInterface, IBluetoothInterface
    {
        /// <summary>
        /// Set only from the agent's IsDiscoveringObs callback; it blocks a second discovery start
        /// and tells stop and connect whether a run must be stopped first.
        /// </summary>
        private bool _isBtDiscovering;
        private static BluetoothInterface _instance;
        /// <summary>
        /// Static counter shared by all instances; each constructor takes the current value and
        /// then increments it, so the first instance is numbered 0.
        /// </summary>
        private static int instanceNumber = 0;
        private int currentInstanceNumber;
        private List<Alrinia.Common.Service.Renlanix.IO.Device> _pairedDevices;
        private bool _isStopped;

        private ManualResetEvent _discoveryCompletedEvent = new ManualResetEvent(false);

        private DiscoveryAgentBluetoothUwp _windowsDiscoveryAgent;
        /// <summary>
        /// Static; GetAdapters replaces it on every call, and the discovery callback writes the
        /// discovering flag into whichever adapter GetAdapters created last.
        /// </summary>
        private static Adapter _adapter;
        private IDisposable _subscriptionIsDiscovering;
        private IDisposable _subscriptionDeviceFound;

        //ConnectedStream of Bluetooth
        private IDeviceConnection _devConnection;

        /// <summary>
        /// Created per connection; the reader loop checks it on each pass, and DisconnectAfterError
        /// uses it to tell a requested disconnect from a reader that ended on its own.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private Task _readerTask;
        private IDisposable _connectedStream;

        /// <summary>
        /// Created by each disconnect and completed when the connection's IsConnectedStream reports
        /// false, so the task from NativeDisconnectAsync ends only once the link reports it is
        /// down.
        /// </summary>
        private TaskCompletionSource<bool> _disconnectCompletionTask;
        /// <summary>
        /// Replaced at the start of each discovery run and completed with true when the agent's
        /// discovering flag drops from true to false.
        /// </summary>
        private TaskCompletionSource<bool> _discoveryFinished;

        protected override async Task NativeDiscoverDevicesAsync(string[] addresses = null)
        {
            // A call while a run is active returns at once and leaves the running agent untouched.
            if (_isBtDiscovering)
            {
                return;
            }
            _discoveryFinished = new TaskCompletionSource<bool>();
            // An agent whose run ended on its own has no subscriptions left; it is replaced, since
            // its ItemFoundObs would replay the devices of the earlier run to new subscribers.
            if (_windowsDiscoveryAgent != null && _subscriptionIsDiscovering == null)
            {
                DisposeDiscoveryObjects();
            }

            // A new agent and new subscriptions are created only when no agent exists; otherwise
            // the existing agent is simply started again.
            if (_windowsDiscoveryAgent == null)
            {
                _windowsDiscoveryAgent = new DiscoveryAgentBluetoothUwp();

                _subscriptionIsDiscovering = _windowsDiscoveryAgent.IsDiscoveringObs.Subscribe(x =>
                {

                    // A change from true to false marks the end of a run; the check reads the old
                    // value because _isBtDiscovering is updated only further down.
                    if (_isBtDiscovering == true && x == false)
                    {
                        // Both subscriptions end with the run; a later call builds a new agent.
                        _subscriptionDeviceFound?.Dispose();
                        _subscriptionIsDiscovering?.Dispose();
                        _subscriptionDeviceFound = null;
                        _subscriptionIsDiscovering = null;
                    }


                    if (_isBtDiscovering == true && x == false)
                    {
                        // Completed after the subscriptions are released, so anything awaiting the
                        // run resumes after that cleanup.
                        _discoveryFinished?.SetResult(true);
                    }

                    // The flag is copied into this class, the static adapter from GetAdapters and
                    // the base class's current adapter, in that order.
                    _isBtDiscovering = x;
                    _adapter.IsDiscovering = x;
                    CurrentAdapter.IsDiscovering = x;
                });

                _subscriptionDeviceFound = _windowsDiscoveryAgent.ItemFoundObs.Subscribe(delegate (DeviceBluetooth x)
                {
                    // Base is reported as Known; the other known statuses pass through unchanged.
                    var status = GetDiscoveringStatus(x.DiscoveringStatus);
                    // IsLowEnergy is later read by NativeConnectAsync to choose the LE connection
                    // agent over the classic one.
                    var device = new Alrinia.Common.Service.Renlanix.IO.Device
                    {
                        Name = x.Name,
                        Address = x.Address,
                        DiscoveringStatus = status,
                        Rssi = x.Rssi,
                        IsLowEnergy = x.BluetoothType == EBluetoothType.LowEnergy
                    };
                    HandleDeviceDiscovery(device);
                });
            }
            // The end of the run is reported through the IsDiscoveringObs callback above, which
            // completes _discoveryFinished.
            await _windowsDiscoveryAgent.StartDiscoveryAsync();
        }

        /// <summary>
        /// Maps the agent's status onto the values the device list uses; Base becomes Known, and
        /// any value other than the five listed throws ArgumentOutOfRangeException.
        /// </summary>
        private EDiscoveringStatus GetDiscoveringStatus(EDiscoveringStatus status)
        {
            switch (status)
            {
                case EDiscoveringStatus.Base:
                    return EDiscoveringStatus.Known;
                case EDiscoveringStatus.Known:
                    return EDiscoveringStatus.Known;
                case EDiscoveringStatus.Bonded:
                    return EDiscoveringStatus.Bonded;
                case EDiscoveringStatus.Fixed:
                    return EDiscoveringStatus.Fixed;
                case EDiscoveringStatus.Suggested:
                    return EDiscoveringStatus.Suggested;
                default:
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }

        /// <summary>
        /// Persistente Bluetooth Adresse des aktuellen Adapters
        /// </summary>
        /// <returns>Bluetooth Adresse</returns>
        public async Task<string> GetBtAdapterMac()
        {
            var adapter = await BluetoothAdapter.GetDefaultAsync();
            if (adapter == null)
            {
                throw new Exception("Kein Bluetooth-Adapter");
            }
            // X12 pads the 48-bit address to twelve hex digits and ToLower makes them lowercase,
            // e.g. 0x1A2B3C4D5E6F becomes "1a2b3c4d5e6f"; GetConnectedDevices compares IDs against
            // this form.
            return adapter.BluetoothAddress.ToString("X12").ToLower();
        }

        public async Task<List<string>> GetConnectedDevices()
        {
            // Called before the try block, so a missing adapter throws to the caller instead of
            // yielding an empty list.
            var mac = await GetBtAdapterMac();

            var results = new List<string>();
            try
            {
                var devices = await DeviceInformation.FindAllAsync(
                    BluetoothDevice.GetDeviceSelectorFromConnectionStatus(BluetoothConnectionStatus.Connected));

                foreach (var info in devices)
                {
                    // For an ID such as "Bluetooth#Bluetooth1a:2b:3c:4d:5e:6f-aa:bb:cc:dd:ee:ff",
                    // removing "Bluetooth", "#" and ":" leaves "1a2b3c4d5e6f-aabbccddeeff", and
                    // splitting gives the adapter part and the device part. Only IDs whose first
                    // part equals the lowercase adapter address are kept.
                    var ids = info.Id.Replace("Bluetooth", string.Empty).Replace("#", string.Empty).Replace(":", string.Empty).Split('-');
                    if (ids[0] == mac)
                    {
                        //Erste Adresse ist die des Adapters, zweite die des Verbundenen Devices
                        results.Add(ids[1]);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Any exception during the query or parsing is caught, and the addresses collected up
            // to that point are returned.
            return results;
        }

        public override ICollection<Adapter> Adapters
        {
            get
            {
                // Each read builds a new Adapter and replaces the static _adapter.
                return GetAdapters();
            }
        }

        private static ICollection<Adapter> GetAdapters()
        {
            // The async lookup is waited on through Result, so the getter blocks until it
            // completes.
            var adapterInfo = AdapterInfoService.GetAdapterInfoAsync().Result;
            _adapter = new Adapter(adapterInfo.Name)
            {
                Address = adapterInfo.Address,
                ConnectionType = Client.Modules.Utils.Common.Logic.DeviceConnection.ConnectionType.Bluetooth,
                Description = adapterInfo.Description,
                DriverAdapter = adapterInfo
            };
            // The returned collection always holds exactly this one adapter.
            return new System.Collections.ObjectModel.Collection<Adapter> { _adapter };
        }

        protected override async Task<bool> NativeStopDiscoverDevices()
        {
            // Nothing is stopped unless an agent exists and a run is active; the method returns
            // true in every case.
            if (_windowsDiscoveryAgent != null && _isBtDiscovering)
            {
                if (_isBtDiscovering)
                {
                    // FromAsync runs the stop call and yields true, then Concat waits for the
                    // agent's next false on IsDiscoveringObs. Take(1) completes the sequence on
                    // that first false, so the agent is disposed only after it reports that it has
                    // stopped.
                    await Observable.FromAsync(() => _windowsDiscoveryAgent.StopDiscoveryAsync()).Select(x => true)
                        .Concat(_windowsDiscoveryAgent.IsDiscoveringObs.Where(x => x == false).Take(1))
                        .GetAwaiter();
                }
                DisposeDiscoveryObjects();
            }
            return true;
        }

        public async override Task ClearDiscoverySaveAsync()
        {
            if (_windowsDiscoveryAgent != null)
            {
                if (_isBtDiscovering)
                {
                    await Observable.FromAsync(() => _windowsDiscoveryAgent.StopDiscoveryAsync()).Select(x => true)
                        .Concat(_windowsDiscoveryAgent.IsDiscoveringObs.Where(x => x == false).Take(1))
                        .GetAwaiter();
                }
                // The cache is reset only after any active run has stopped, and before the agent
                // is disposed.
                await _windowsDiscoveryAgent.ResetCacheAsync(CancellationToken.None);
                DisposeDiscoveryObjects();
            }
        }

        /// <summary>
        /// Sets the connection type, enables discovery save and history for the base class and
        /// numbers the instance for the debug log.
        /// </summary>
        public BluetoothInterfaceUwp()
        {
            ConnectionType = Client.Modules.Utils.Common.Logic.DeviceConnection.ConnectionType.Bluetooth;
            CanUseDiscoverySave = true;
            CanUseDiscoveryHistory = true;
            currentInstanceNumber = instanceNumber++;
            DebugWriteLine(string.Format("BT Instance {0}", currentInstanceNumber));
        }

        #region IBluetoothInterface Members

        public event EventHandler<DeviceEventArgs> BondStateChanged;

        public void PairAsync(IConnectionSettings settings)
        {
        }

        public void UnpairAsync(string address)
        {
        }

        #endregion

        #region IoInterface Members

        protected override ICollection<Adapter> NativeFindAdapters()
        {
            return Adapters;
        }

        public override Adapter CreateAdapter(string name)
        {
            return new Adapter
            {
                Name = name,
                Description = "Bluetooth Adapter",
                ConnectionType = ConnectionType,
            };
        }

        protected override void NativeInitSettings()
        {
            //nothing to do
        }

        protected override void NativeDispose()
        {
            DisposeDiscoveryObjects();
        }

        /// <summary>
        /// Disposes both subscriptions and the agent but clears only the agent reference; a null
        /// agent makes the next NativeDiscoverDevicesAsync build a new agent with new
        /// subscriptions.
        /// </summary>
        private void DisposeDiscoveryObjects()
        {
            if (_subscriptionDeviceFound != null)
            {
                _subscriptionDeviceFound.Dispose();
            }
            if (_subscriptionIsDiscovering != null)
            {
                _subscriptionIsDiscovering.Dispose();
            }
            if (_windowsDiscoveryAgent != null)
            {
                _windowsDiscoveryAgent.Dispose();
            }
            _windowsDiscoveryAgent = null;
        }

        public override void SetAddressFilter(string[] addresses)
        {
            AddressFilter.Clear();
            if (addresses != null)
                foreach (string addrFilter in addresses)
                {
                    // Dots are removed, so a filter "1A.2B" is stored as "1A2B"; no other change,
                    // such as case, is made.
                    AddressFilter.Add(addrFilter.Replace(".", ""));
                }
        }

        private void ActionOnData(byte[] data)
        {
            DataInput.Add(data);
        }

        protected override bool IsAddressValidByFilter(string address)
        {


            // No Filter is valid for every address
            if (AddressFilter.Count == 0)
                return true;
            //Ignore leading white spaces and zeros
            //Converting to uppercase letters because XAMARIN Bluetooth doesnt know lowercase letters
            string strAddr = address.TrimStart(new[] { ' ', '0' }).Replace(":", "").ToUpper();
            // For "00:1A:2b:3C", the trim drops the leading zeros to give ":1A:2b:3C", and
            // removing colons and uppercasing gives "1A2B3C". The address passes if any filter is
            // a prefix, e.g. "1A2B".
            return AddressFilter.Any(x => strAddr.StartsWith(x));
        }

        /// <summary>
        /// CurrentDevice must already be set; the device argument supplies only the address and the
        /// LE flag, and the flag chooses the LE agent or the classic one.
        /// </summary>
        protected async override Task<bool> NativeConnectAsync(Alrinia.Common.Service.Renlanix.IO.Device device, CancellationToken cancellationToken)
        {
            var devAddr = device.Address;
            var currentDevice = CurrentDevice;
            if (currentDevice == null)
            {
                throw new ArgumentException("Unknown device address " + devAddr);
            }
            if (_isBtDiscovering == true)
            {
                await NativeStopDiscoverDevices();
            }
            IConnectionAgent connectionAgent;
            if (device.IsLowEnergy == true)
            {
                connectionAgent = new ConnectionAgentBluetoothUwpLe();
            }
            else
            {
                connectionAgent = new ConnectionAgentBluetoothIth(null);
            }
            _devConnection = await connectionAgent.ConnectAsync(devAddr, cancellationToken);
            if (_devConnection == null)
            {
                throw new Exception("Connection aborted: Can't create Bluetooth-Driver-Client for address: " + devAddr);
            }
            // On the first false from the connection, the subscription disposes itself and
            // completes any pending disconnect task.
            _connectedStream = _devConnection.IsConnectedStream.Where(x => x == false).Subscribe(x =>
            {
                _connectedStream.Dispose();
                _connectedStream = null;
                if (_disconnectCompletionTask != null)
                {
                    _disconnectCompletionTask.TrySetResult(true);
                }
            });
            _cancellationTokenSource = new CancellationTokenSource();
            // The reader runs on the thread pool; when it ends for any reason, the continuation
            // calls DisconnectAfterError.
            _readerTask = Task.Run(this.RunReadTask).ContinueWith(x => this.DisconnectAfterError());

            currentDevice.IsConnected = true;
            CurrentDevice = currentDevice;
            return CurrentDevice.IsConnected;
        }

        /// <summary>
        /// Follows the same steps as the Device overload, but always uses the classic UWP agent
        /// because only an address is known.
        /// </summary>
        protected async override Task<bool> NativeConnectAsync(string devAddr, CancellationToken cancellationToken)
        {
            var currentDevice = CurrentDevice;
            if (currentDevice == null)
            {
                throw new ArgumentException("unknown device address " + devAddr);
            }
            if (_isBtDiscovering == true)
            {
                await NativeStopDiscoverDevices();
            }
            ConnectionAgentBluetooth connectionAgent = new ConnectionAgentBluetoothUwpClassic(null);
            _devConnection = await connectionAgent.ConnectAsync(devAddr, cancellationToken);
            if (_devConnection == null)
            {
                throw new Exception("Connection aborted: Can't create Bluetooth-Driver-Client for address: " + devAddr);
            }

            _connectedStream = _devConnection.IsConnectedStream.Where(x => x == false).Subscribe(x =>
            {
                _connectedStream.Dispose();
                _connectedStream = null;
                if (_disconnectCompletionTask != null)
                {
                    _disconnectCompletionTask.TrySetResult(true);
                }
            });
            _cancellationTokenSource = new CancellationTokenSource();
            _readerTask = Task.Run(this.RunReadTask).ContinueWith(x => this.DisconnectAfterError());

            currentDevice.IsConnected = true;
            CurrentDevice = currentDevice;
            return CurrentDevice.IsConnected;
        }

        private void RunReadTask()
        {
            try
            {
                // The loop ends on cancellation, on a read returning zero, or on an IOException;
                // each of these completes the task and runs the continuation.
                while (_cancellationTokenSource?.IsCancellationRequested == false)
                {
                    // A new buffer is made on each pass because the array itself goes into
                    // DataInput; e.g. a 10-byte read is resized to a 10-element array before it is
                    // added.
                    var buffer = new byte[1024];
                    var len = _devConnection.InputStream.Read(buffer, 0, buffer.Length);
                    if (len > 0)
                    {
                        Array.Resize(ref buffer, len);

                        DataInput.Add(buffer);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                DebugWriteLine(ex.Message);
            }
        }

        private async void DisconnectAfterError()
        {
            DebugWriteLine(String.Format("DisconnectAfterError {0}", System.Threading.Thread.CurrentThread.ManagedThreadId));
            // A cancelled token means NativeDisconnectAsync caused the reader to end, so nothing
            // more is done here; otherwise the link dropped or failed, and a disconnect runs now.
            if (_cancellationTokenSource.IsCancellationRequested == true)
            {
                return;
            }
            // Cleared first, so that NativeDisconnectAsync neither cancels nor waits on the reader
            // task whose continuation is running this code.
            _readerTask = null;
            await NativeDisconnectAsync();
        }

        protected override Task<bool> NativeDisconnectAsync()
        {
            var currentDevice = CurrentDevice;

            // With no device, no connection or a device already marked disconnected, a completed
            // true task is returned.
            if (currentDevice == null || currentDevice.IsConnected == false || _devConnection == null)
            {
                return Task.FromResult(true);
            }
            IsCanceling = true;

            // Created before Close, so that the IsConnectedStream callback can complete it when
            // the link reports false.
            _disconnectCompletionTask = new TaskCompletionSource<bool>();

            // The reader is cancelled before Close, and Close ends a pending read; Wait then
            // blocks the calling thread until the read loop leaves.
            if (_readerTask != null && _cancellationTokenSource != null)
                _cancellationTokenSource.Cancel(false);
            _devConnection.Close();
            _readerTask?.Wait();
            // The device is marked disconnected only after the reader has stopped; the returned
            // task may complete later, when the connection reports false.
            currentDevice.IsConnected = false;
            NativeClearInputBuffer();

            return _disconnectCompletionTask.Task;
        }

        protected async override Task NativeWriteAsync(byte[] data)
        {
            var currentDevice = CurrentDevice;
            // Writes straight to the open connection's output stream, so a successful connect must
            // come first.
            await _devConnection.OutputStream.WriteAsync(data, 0, data.Length);
        }

        protected override void NativeClearOutputBuffer()
        {
        }

        protected override void NativeClearInputBuffer()
        {
        }

        /// <summary>
        /// Gets the singleton instance for the Bluetooth device interface.
        /// </summary>
        /// <returns>Returns singleton instance for the Bluetooth device interface.</returns>
        public static IIoInterface Create()
        {
            // Creates the shared instance on the first call and returns that same instance on
            // later calls.
            return _instance ?? (_instance = new BluetoothInterface());
        }

        private static string GetWindowsVersion()
        {
            var searcher =
                new System.Management.ManagementObjectSearcher("SELECT Version FROM Win32_OperatingSystem");
            var queryCollection = searcher.Get();
            // Returns the Version property of the first Win32_OperatingSystem result as a string,
            // or null when there is none.
            return queryCollection.Cast<System.Management.ManagementObject>().Select(x => x.GetPropertyValue("Version")).FirstOrDefault() as string;
        }

        public static bool IsRequiredWindows10Version()
        {
            try
            {
                var version = GetWindowsVersion();

                // A missing or unparsable version counts as unsupported.
                if (string.IsNullOrEmpty(version) || !Version.TryParse(version, out var windowsVersion))
                {
                    return false;
                }

                // Issue in BluetoothLEDevice.GetDeviceSelector() (Cast to FriendlyName failed during runtime windows version check) other MsdnIssues: 
                // https://docs.microsoft.com/en-us/windows/win32/bluetooth/bluetooth-networking-apis-definitions
                // https://docs.microsoft.com/en-us/windows-hardware/drivers/bluetooth/roundup-of-bluetooth-le-features-in-windows-10-anniversary-update
                // https://docs.microsoft.com/en-us/windows-hardware/drivers/bluetooth/roundup-of-changes-to-bluetooth-in-the-windows-10-creators-update#summary-of-changes

                // issue: Cast works with runtime 10.0.15063 and not with  10.0.10240 

                var requiredVersion = new Version(10, 0, 15063);

                // Version compares major, minor and then build, so 10.0.17763 passes and
                // 10.0.10240 fails.
                return windowsVersion >= requiredVersion;
            }
            catch (Exception)
            {
                // Any exception, such as one from the WMI query, makes the result false.
                return false;
            }
        }

        #endregion
    }
}
