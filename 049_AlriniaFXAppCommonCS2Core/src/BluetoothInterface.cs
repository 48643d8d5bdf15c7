/*
 * Bluetooth variant of IoInterface that finds devices through a discovery agent, connects through
 * a connection agent, feeds received bytes into DataInput from a background read loop and writes
 * through the connection's output stream. Discovery state flows from the agent's IsDiscoveringObs
 * into _isBtDiscovering and into the IsDiscovering flags of the static adapter and CurrentAdapter.
 * Found devices with a supported Bluetooth address go to HandleDeviceDiscovery. Connecting stops
 * any running discovery first. Disconnecting cancels the read loop, closes the connection and
 * waits for the reader before the device is marked disconnected.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Common.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.IO;
using EDiscoveringStatus = Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery.EDiscoveringStatus;

namespace Alrinia.FX.App.Common.CS2.Core
{
    public class BluetoothInterface : IoInterface, IBluetoothInterface
    {
        public BluetoothInterface()
        {
            ConnectionType = ConnectionType.Bluetooth;
            CanUseDiscoverySave = true;
            CanUseDiscoveryHistory = true;
            // Post-increment from a static counter, so the first instance gets number 0, the next
            // 1, and so on; the number only tags debug output.
            currentInstanceNumber = instanceNumber++;
            DebugWriteLine($"BT Instance {currentInstanceNumber}");
        }

        private bool _isBtDiscovering;

        /// <summary>
        /// Filled by Create, which hands out this one instance on every later call.
        /// </summary>
        private static BluetoothInterface _instance;
        private static int instanceNumber;
        private readonly int currentInstanceNumber;

        private List<Device> _pairedDevices;
        private bool _isStopped;
        private ManualResetEvent _discoveryCompletedEvent = new ManualResetEvent(false);

        #region Discovery

        private DiscoveryAgentBluetoothIth _windowsDiscoveryAgent;
        /// <summary>
        /// Static, so it is shared by all instances; StaticAdapters fills it lazily and the
        /// IsDiscovering subscription updates its flag.
        /// </summary>
        private static Adapter _adapter;
        private IDisposable _subscriptionIsDiscovering;
        private IDisposable _subscriptionDeviceFound;

        /// <summary>
        /// Returns at once if a run is already active. Otherwise it makes a fresh
        /// _discoveryFinished, builds an agent with new subscriptions if none is usable, and starts
        /// discovery.
        /// </summary>
        protected override async Task NativeDiscoverDevicesAsync(string[] addresses = null)
        {
            if (_isBtDiscovering)
            {
                return;
            }

            _discoveryFinished = new TaskCompletionSource<bool>();

            // The IsDiscovering handler sets this subscription to null when a run ends, so an
            // agent with a null subscription belongs to a finished run and is replaced.
            if (_windowsDiscoveryAgent != null && _subscriptionIsDiscovering == null)
            {
                DisposeDiscoveryObjects();
            }

            if (_windowsDiscoveryAgent == null)
            {
                _windowsDiscoveryAgent = new DiscoveryAgentBluetoothIth();
                // On a true-to-false change it drops both subscriptions and completes
                // _discoveryFinished; the new value is then stored and copied to both adapters.
                _subscriptionIsDiscovering = _windowsDiscoveryAgent.IsDiscoveringObs.Subscribe(
                    x =>
                    {
                        if (_isBtDiscovering && !x)
                        {
                            _subscriptionDeviceFound?.Dispose();
                            _subscriptionIsDiscovering?.Dispose();
                            _subscriptionIsDiscovering = null;
                        }

                        if (_isBtDiscovering && !x)
                        {
                            _discoveryFinished?.SetResult(true);
                        }
                        _isBtDiscovering = x;

                        _adapter.IsDiscovering = x;
                        CurrentAdapter.IsDiscovering = x;
                    });

                _subscriptionDeviceFound = _windowsDiscoveryAgent.ItemFoundObs
                                                                 .Subscribe(
                                                                     x =>
                                                                     {
                                                                         // Only addresses that pass
                                                                         // IsBluetoothAddressSupported are reported.
                                                                         if (x.Address.IsBluetoothAddressSupported())
                                                                         {
                                                                             {
                                                                                 var de = GetDiscoveringStatus(x.DiscoveringStatus);

                                                                                 HandleDeviceDiscovery(x.Address, x.Name, de);
                                                                             }
                                                                         }
                                                                     });

            }

            await _windowsDiscoveryAgent.StartDiscoveryAsync();
        }

        /// <summary>
        /// Maps None to MetExistingCachedDevice and passes the other four listed values through
        /// unchanged; any other value throws ArgumentOutOfRangeException.
        /// </summary>
        private EDiscoveringStatus GetDiscoveringStatus(EDiscoveringStatus status)
        {
            switch (status)
            {
                case EDiscoveringStatus.None:
                    return EDiscoveringStatus.MetExistingCachedDevice;

                case EDiscoveringStatus.MetExistingCachedDevice:
                    return EDiscoveringStatus.MetExistingCachedDevice;
                case EDiscoveringStatus.MetExistingCachedDeviceToBeUpdated:
                    return EDiscoveringStatus.MetExistingCachedDeviceToBeUpdated;
                case EDiscoveringStatus.MetNewDeviceToBeCached:
                    return EDiscoveringStatus.MetNewDeviceToBeCached;
                case EDiscoveringStatus.MetSavedDevice:
                    return EDiscoveringStatus.MetSavedDevice;
                default:
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }

        public override ICollection<Adapter> Adapters => StaticAdapters();

        /// <summary>
        /// Returns a new single-element collection around the cached adapter. Until one is cached,
        /// each call retries the lookup; if a DllNotFoundException is caught, _adapter stays null
        /// and the collection holds one null entry.
        /// </summary>
        public static ICollection<Adapter> StaticAdapters()
        {
            if (_adapter != null)
            {
                return new Collection<Adapter> { _adapter };
            }

            try
            {
                // Result blocks the calling thread until the adapter info task finishes.
                AdapterInfo info = AdapterInfoService.GetAdapterInfoAsync().Result;
                _adapter = new Adapter(info.Name)
                {
                    Address = info.Address,
                    ConnectionType = ConnectionType.Bluetooth,
                    Description = info.Description,
                    DriverAdapter = info
                };
            }
            catch (DllNotFoundException)
            {
                // no bluetooth supported
            }

            return new Collection<Adapter> { _adapter };
        }

        /// <summary>
        /// Returns true at once when no agent exists or nothing is being discovered. Otherwise it
        /// stops discovery, disposes the agent and returns true, so the next discovery builds a new
        /// agent.
        /// </summary>
        protected override async Task<bool> NativeStopDiscoverDevices()
        {
            if (_windowsDiscoveryAgent == null || _isBtDiscovering == false)
            {
                return true;
            }

            if(_isBtDiscovering == true)
            {
                // we could only check if the event was called by the discovery agent itself. what could happen alternatively is,
                // that the agent was stopping itself, the event will be called, but we set the stop event here and while we are waiting,
                // the agent was again "really" set on discovery

                await _windowsDiscoveryAgent.IsDiscoveringObs
                    .Where(x => x == false)
                    .Take(1)
                    .Merge(Observable.FromAsync(() => _windowsDiscoveryAgent.StopDiscoveryAsync()).Select(x => true));
            }

            DisposeDiscoveryObjects();
            return true;
        }

        /// <summary>
        /// Does nothing when no agent exists. Otherwise it stops a running discovery the same way
        /// as NativeStopDiscoverDevices, resets the agent's cache and disposes the agent.
        /// </summary>
        public override async Task ClearDiscoverySaveAsync()
        {
            if (_windowsDiscoveryAgent != null)
            {
                if (_isBtDiscovering == true)
                {
                    await _windowsDiscoveryAgent.IsDiscoveringObs
                        .Where(x => x == false)
                        .Take(1)
                        .Merge(Observable.FromAsync(() => _windowsDiscoveryAgent.StopDiscoveryAsync()).Select(x => true));
                }
                
                await _windowsDiscoveryAgent.ResetCacheAsync(CancellationToken.None);
                DisposeDiscoveryObjects();
            }
        }

        /// <summary>
        /// Only the agent field is set to null; the subscription fields keep their disposed
        /// objects. Because of that, NativeDiscoverDevicesAsync builds a new agent next time.
        /// </summary>
        private void DisposeDiscoveryObjects()
        {
            DebugWriteLine($"Dispose BT Instance {currentInstanceNumber}");

            _subscriptionDeviceFound?.Dispose();
            _subscriptionIsDiscovering?.Dispose();
            _windowsDiscoveryAgent?.Dispose();
            _windowsDiscoveryAgent = null;
        }

        #endregion Discovery

        #region ve IBluetoothVehicle

        public event EventHandler<DeviceEventArgs> BondStateChanged;

        public void PairAsync(IConnectionSettings settings)
        {
        }

        public void UnpairAsync(string address)
        {
        }

        #endregion

        /// <summary>
        /// Goes through Adapters, so it can trigger the blocking adapter lookup in StaticAdapters.
        /// </summary>
        protected override ICollection<Adapter> NativeFindAdapters()
        {
            return Adapters;
        }

        /// <summary>
        /// Builds a standalone adapter; it is not stored in the static _adapter.
        /// </summary>
        public override Adapter CreateAdapter(string name)
        {
            return new Adapter
            {
                Name = name,
                Description = "Bluetooth Adapter",
                ConnectionType = ConnectionType
            };
        }

        protected override void NativeInitSettings()
        {

        }

        protected override void NativeDispose()
        {
            DisposeDiscoveryObjects();
        }

        /// <summary>
        /// Replaces the whole filter. Each entry only has its dots removed, so "00.1A.7D" is stored
        /// as "001A7D". Passing null leaves the filter empty, and an empty filter accepts every
        /// address.
        /// </summary>
        public override void SetAddressFilter(string[] addresses)
        {
            AddressFilter.Clear();

            if (addresses != null)
            {
                foreach (string address in addresses)
                {
                    AddressFilter.Add(address.Replace(".", ""));
                }
            }
        }

        private void ActionOnData(byte[] data)
        {
            DataInput.Add(data);
        }

        /// <summary>
        /// Accepts all addresses while the filter is empty. Otherwise it normalizes the address and
        /// checks whether it starts with any filter entry.
        /// </summary>
        protected override bool IsAddressValidByFilter(string address)
        {
            if (AddressFilter.Count == 0)
            {
                return true;
            }

            // Example: "00:1A:7D:DA:71:13" loses its leading zeros up to the colon, then its
            // colons, giving "1A7DDA7113". Filter entries are compared as stored, with only dots
            // removed.
            string strAddr = address.TrimStart(new[] { ' ', '0' }).Replace(":", "").ToUpper();
            return AddressFilter.Any(x => strAddr.StartsWith(x));
        }

        protected override async Task<bool> NativeConnectAsync(Device device, CancellationToken cancellationToken)
        {
            return await NativeConnectAsync(device.Address, cancellationToken);
        }

        /// <summary>
        /// Requires CurrentDevice to be set beforehand, and throws ArgumentException if it is null;
        /// devAddr is used only to open the connection. A null connection from the agent throws,
        /// before any device state changes.
        /// </summary>
        protected override async Task<bool> NativeConnectAsync(string devAddr, CancellationToken cancellationToken)
        {

            Device device = CurrentDevice;
            if (device == null)
            {
                throw new ArgumentException("unknown device address " + devAddr);
            }

            if (_isBtDiscovering)
            {
                await NativeStopDiscoverDevices();
            }

            _devConnection = await new ConnectionAgentBluetoothIth(null).ConnectAsync(devAddr, cancellationToken);

            if (_devConnection == null)
            {
                throw new Exception($"Connection aborted: Can't create Bluetooth-Driver-Client for address: {devAddr}");
            }

            // The first false from IsConnectedStream ends this subscription and completes the
            // pending disconnect task, if one exists.
            _connectedStream = _devConnection
               .IsConnectedStream
               .Where(x => x == false)
               .Subscribe(x =>
               {
                   _connectedStream.Dispose();
                   _connectedStream = null;
                   _disconnectCompletionTask?.TrySetResult(true);
               });

            _cancellationTokenSource = new CancellationTokenSource();
            // _readerTask holds the continuation, not the read loop itself. DisconnectAfterError
            // runs whenever the loop ends, whether by cancellation, end of stream or IOException.
            _readerTask = Task.Run(RunReadTask).ContinueWith(x => { DisconnectAfterError(); });

            device.IsConnected = true;
            CurrentDevice = device;

            return CurrentDevice.IsConnected;
        }

        /// <summary>
        /// Reads up to 1024 bytes at a time and hands each chunk, trimmed to its length, to
        /// DataInput; for example, a read of 37 bytes becomes a 37-byte array. A read of 0 ends the
        /// loop. An IOException is logged and also ends it.
        /// </summary>
        private void RunReadTask()
        {
            try
            {
                while (_cancellationTokenSource?.IsCancellationRequested == false)
                {
                    // A new buffer is made on each pass, so the array just handed to DataInput is
                    // never overwritten by the next read.
                    byte[] buffer = new byte[1024];
                    int bytes = _devConnection.InputStream.Read(buffer, 0, buffer.Length);

                    if (bytes > 0)
                    {
                        Array.Resize(ref buffer, bytes);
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
            DebugWriteLine("leave reader task");
        }

        /// <summary>
        /// Skips work when cancellation was requested, because that means NativeDisconnectAsync is
        /// already running.
        /// </summary>
        private async void DisconnectAfterError()
        {
            DebugWriteLine($"DisconnectAfterError {Thread.CurrentThread.ManagedThreadId}");

            if (_cancellationTokenSource.IsCancellationRequested)
            {
                return;
            }

            // This method runs inside the continuation stored in _readerTask. Clearing the field
            // stops NativeDisconnectAsync from waiting on that task from within itself, which
            // would never finish.
            _readerTask = null;
            await NativeDisconnectAsync();
        }

        /// <summary>
        /// Returns a finished true when the device is not connected or no connection exists.
        /// Otherwise it cancels the reader, prepares the completion task, closes the connection,
        /// waits for the reader and marks the device disconnected.
        /// </summary>
        protected override Task<bool> NativeDisconnectAsync()
        {
            DebugWriteLine($"NativeDisconnectAsync {Thread.CurrentThread.ManagedThreadId}");

            Device device = CurrentDevice;
            if (!device.IsConnected || _devConnection == null)
            {
                return Task.FromResult(true);
            }

            IsCanceling = true;

            if (_readerTask != null)
            {
                _cancellationTokenSource.Cancel(false);
            }

            DebugWriteLine($"_devConnection.Close() {_devConnection.IsConnected}");
            _disconnectCompletionTask = new TaskCompletionSource<bool>();
            // A null subscription means the false has already been seen, so nothing else would
            // complete the task.
            if (_connectedStream == null)
            {
                _disconnectCompletionTask.TrySetResult(true);
            }
            _devConnection.Close();

            if (_readerTask != null)
            {
                // The reader checks the token only between reads; the connection is closed first
                // so that the current Read returns or throws and this wait ends.
                _readerTask.Wait();
            }
            device.IsConnected = false;
            NativeClearInputBuffer();

            // The returned task completes when IsConnectedStream reports false, at once if it already did.
            return _disconnectCompletionTask.Task;
        }

        /// <summary>
        /// Writes the whole array to the connection's output stream, so a connection must already
        /// exist.
        /// </summary>
        protected override async Task NativeWriteAsync(byte[] data)
        {

            Device device = CurrentDevice;

            await _devConnection.OutputStream.WriteAsync(data, 0, data.Length);
        }

        protected override void NativeClearOutputBuffer()
        {
        }

        protected override void NativeClearInputBuffer()
        {

        }

        /// <summary>
        /// Lazily creates the shared instance and returns that same object on later calls.
        /// </summary>
        public static IIoInterface Create()
        {
            return _instance ?? (_instance = new BluetoothInterface());
        }

        
        /// <summary>
        /// Set by NativeConnectAsync; the reader, the writer and NativeDisconnectAsync all use it.
        /// </summary>
        private IDeviceConnection _devConnection;

        /// <summary>
        /// Created on each connect and cancelled by NativeDisconnectAsync. The read loop checks it
        /// between reads, and DisconnectAfterError checks it.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private Task _readerTask;
        private IDisposable _connectedStream;
        /// <summary>
        /// Completed either when IsConnectedStream reports false or directly when that report was
        /// already handled.
        /// </summary>
        private TaskCompletionSource<bool> _disconnectCompletionTask;
        /// <summary>
        /// Created for each discovery run and completed when IsDiscovering changes from true to
        /// false.
        /// </summary>
        private TaskCompletionSource<bool> _discoveryFinished;
    }
}
