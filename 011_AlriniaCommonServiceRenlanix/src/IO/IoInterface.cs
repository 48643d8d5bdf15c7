/*
 * Shared connection layer for device interfaces: derived classes supply the hardware work through
 * the virtual Native* methods, and this base handles the state flags, settings, events and logging
 * around them. Each constructed instance adds itself to a static registry. The static lookups
 * filter that registry by connection type, and Dispose and DisposeAll remove instances from it
 * again. Incoming bytes enter a DataBuffer through CopyToDataInput and leave through ReadAsync or
 * ReadInput with a timeout. Discovery, connect and disconnect each follow the same order: check
 * flags, mark busy, run the native step, clear busy, raise events, then report errors through
 * ThrowMessage, which throws only while EnableInterfaceExceptions is set or the caller forces it.
 */
using System;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.DataTypeConverter;
using Alrinia.Common.Service.Renlanix.Setting;


using System.Collections.Generic;


using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Common.Service.Renlanix.IO
{
    using Alrinia.Common.Service.Renlanix.Setting;

    /// <summary>
    /// Abstract base. A derived constructor always runs this constructor first, so registration and
    /// the NativeInitSettings override both happen before the derived constructor body.
    /// </summary>
    public abstract class IoInterface : IIoInterface, ICommInterface, ICommProtocolInterface, IConnectionInfo
    {
        private static int _uncnt;

        protected const int DefaultDebugLevel = 1;

        protected const int MaxDataInputSize = 1024;

        /// <summary>
        /// Live instance count. The constructor raises it and only the finalizer lowers it, so the
        /// count stays up after Dispose until the garbage collector finalizes the object.
        /// </summary>
        private static int InstanceCounter;

        /// <summary>
        /// Source of Id values. The pre-increment in the constructor gives the first instance 1,
        /// the next 2, and so on.
        /// </summary>
        private static int IdCounter;

        private bool _isCanceling;

        /// <summary>
        /// Filled by FindAdapters. IsSupported is true only while this holds at least one adapter.
        /// </summary>
        public virtual ICollection<Adapter> Adapters { get; } = new System.Collections.ObjectModel.Collection<Adapter>();

        public Setting<int> SettingDiscoveryTimeout { get; set; } = new Setting<int>
        {
            Name = "DiscoveryTimeout",
            Description = "Dauer der Gerätesuche",
            DefaultValue = 5000
        };


        /// <summary>
        /// ConnectAsync calls the native connect only when this value is above 0. With 0 or less it
        /// marks the interface connected without touching hardware.
        /// </summary>
        public Setting<int> SettingMaxConnectTries { get; set; } = new Setting<int>
        {
            Name = "MaxConnectTries",
            Description = "Max. Anzahl der Verbindungsversuche",
            DefaultValue = 1
        };


        public Setting<int> SettingConnectTimeout {get;set;} = new Setting<int>
        {
            Name = "ConnectTimout",
            Description = "Max. Verbindungszeit in Millisek.",
            DefaultValue = 10000
        };


        /// <summary>
        /// Milliseconds used by ReadIntern and ReadInput whenever the caller passes no usable
        /// timeout.
        /// </summary>
        public Setting<int> SettingReadTimeout {get;set;} = new Setting<int>
        {
            Name = "ReadTimout",
            Description = "Max. Lesezeit in Millisek.",
            DefaultValue = 2000
        };

        public Setting<int> SettingTunnelDelay {get;set;} = new Setting<int>
        {
            Name = "TunnelDelay",
            Description = "Service-I/F-Tunnel Verzoegerungszeit",
            DefaultValue = 0
        };

        public Setting<int> SettingTunnelingTelegrammLengthMax {get;set;} = new Setting<int>
        {
            Name = "TunnelingTelegramLength",
            Description = "Max. Telegrammlaenge bei Service-Tunnel",
            DefaultValue = 220
        };

        /// <summary>
        /// Backing store of CurrentAdapter. InitSettings also adds it to Settings, so the selection
        /// travels with the settings collection.
        /// </summary>
        public Setting<Adapter> SettingAdapter {get;set;} = new Setting<Adapter>
        {
            Name = "Adapter",
            Description = "Hardware Adapter"
        };

        /// <summary>
        /// Backing store of CurrentDevice, which ConnectAsync and DisconnectAsync read to find the
        /// device to act on.
        /// </summary>
        public Setting<Device> SettingDevice {get;set;} = new Setting<Device>
        {
            Name = "Device",
            Description = "Device",
        };

        /// <summary>
        /// Serialises DataInput.Add calls in CopyToDataInput, so chunks from concurrent receive
        /// callbacks are never added at the same time.
        /// </summary>
        private object _lockInput = new object();

        /// <summary>
        /// Registry shared by every derived type. It stays null until the first constructor runs,
        /// so the static lookups need at least one instance to exist before they are called.
        /// </summary>
        protected static List<IoInterface> AllInterfaces { get; set; }


        public IoInterface()
        {
            ConnectionType = ConnectionType.Unknown;
            // Captured on the constructing thread. An instance built on a UI thread later marshals
            // its events there; one built without a context raises events inline.
            MainContext = SynchronizationContext.Current;
            EnableInterfaceExceptions = true;
            Id = ++IdCounter;
            ++InstanceCounter;
            DebugWriteLine($"ID = {Id}, Instanz (inc) = {InstanceCounter}");
            if (AllInterfaces == null)
            {
                AllInterfaces = new List<IoInterface>();
            }

            // Id is assigned before the buffer is created because the buffer receives it. The two
            // hooks connect the buffer's data check to NativeCheckForInput and its data-added
            // event to InputDataReceived.
            DataInput = new DataBuffer(Id);
            DataInput.DataCheckEvent += NativeCheckForInput;
            DataInput.DataAdded += DataInput_DataAdded;
            // InitSettings calls the virtual NativeInitSettings, so the derived override runs
            // before the derived constructor body. It must not rely on anything that body sets.
            InitSettings();
            // Registration comes last, once the buffer and settings exist.
            UpdateAllInterfaces();
        }

        ~IoInterface()
        {
            // Only lowers the live count. Disposal work happens in Dispose, not here.
            --InstanceCounter;
            DebugWriteLine($"Instanz (dec) = {InstanceCounter}");
        }

        public ConnectionType ConnectionType { get; protected set; }

        public bool EnableInterfaceExceptions { get; set; }

        public bool IsBaseInstance { get; set; }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Null-safe: with a null Adapters collection the lifted comparison null &gt; 0 is false.
        /// </summary>
        public bool IsSupported => Adapters?.Count > 0;

        public Settings Settings { get; set; }

        public object SettingData { get; set; }

        public string LastErrorMessage { get; set; }

        /// <summary>
        /// The filter belongs to the current adapter, so reading it needs a CurrentAdapter.
        /// SetAddressFilter and IsAddressValidByFilter carry the same requirement.
        /// </summary>
        public ICollection<string> AddressFilter => CurrentAdapter.DeviceAddressFilter;

        /// <summary>
        /// With no adapter this reports false. The private setter writes through to CurrentAdapter,
        /// so anything assigning it needs an adapter set.
        /// </summary>
        public bool IsDiscovering
        {
            get
            {
                if (CurrentAdapter == null)
                {
                    return false;
                }

                return CurrentAdapter.IsDiscovering;
            }
            private set => CurrentAdapter.IsDiscovering = value;
        }

        public bool CanUseDiscoveryHistory { get; protected set; }

        public bool CanUseDiscoverySave { get; protected set; }

        public int MaxDiscoveredDevices { get; protected set; }

        public bool IsConnecting { get; set; }

        public bool IsConnected { get; set; }

        public bool IsDisconnecting { get; set; }

        /// <summary>
        /// Every assignment calls DataInput.Cancel, whether it sets true or false. ConnectAsync
        /// relies on this and resets the buffer's own flag right afterwards.
        /// </summary>
        public bool IsCanceling
        {
            get => _isCanceling; set
            {
                DataInput.Cancel();
                _isCanceling = value;
            }
        }

        public int InputDataCount => DataInput.Count;

        /// <summary>
        /// Capacity of the input buffer, passed straight through to DataBuffer.MaxCount.
        /// </summary>
        public int InputDataSize
        {
            get => DataInput.MaxCount;
            set => DataInput.MaxCount = value;
        }

        /// <summary>
        /// Reports false while disconnected, even if bytes are still buffered.
        /// </summary>
        public bool IsInputDataAvailable
        {
            get
            {
                if (!IsConnected)
                {
                    return false;
                }

                return DataInput.Count > 0;
            }
        }

        public int Id { get; set; }

        /// <summary>
        /// When positive, it replaces Id as the identifier in every log entry (see LoggerAddLog).
        /// </summary>
        public int ServiceId { get; set; }

        public bool IsProcessImageUsed { get; set; }

        public bool EnableExtendedDebug { get; set; }

        public event EventHandler DiscoveryStarted;

        public event EventHandler DiscoveryFinished;

        public event EventHandler<DiscoveringDeviceEventArgs> DiscoveringDevice;

        /// <summary>
        /// Raised directly on the reporting thread without marshalling, after the marshalled
        /// DiscoveringDevice.
        /// </summary>
        public event EventHandler<DiscoveringDeviceEventArgs> DiscoveringDeviceSync;

        public event EventHandler<DeviceListChangedEventArgs> DeviceListChanged;

        public event EventHandler Connecting;

        public event EventHandler<DeviceEventArgs> Connected;

        public event EventHandler Disconnecting;

        public event EventHandler<DeviceEventArgs> Disconnected;

        /// <summary>
        /// Forwarded from the buffer's DataAdded event. The sender handlers receive is the buffer,
        /// not this interface.
        /// </summary>
        public event EventHandler InputDataReceived;

        /// <summary>
        /// For Unknown it returns the registry list itself, so a caller changing it changes the
        /// registry. Any other type gets a new list from FindAll.
        /// </summary>
        public static List<IoInterface> GetAllInterfaces(ConnectionType ct = ConnectionType.Unknown)
        {
            if (ct == ConnectionType.Unknown)
            {
                return AllInterfaces;
            }

            return AllInterfaces.FindAll((intf) => intf.ConnectionType == ct);
        }

        /// <summary>
        /// Here Unknown means every type. The result is always a new list, so callers may change it
        /// freely.
        /// </summary>
        public static List<IoInterface> GetAllConnectedInterfaces(ConnectionType ct = ConnectionType.Unknown)
        {
            if (ct == ConnectionType.Unknown)
            {
                return AllInterfaces.FindAll((intf) => intf.IsConnected);
            }


            return AllInterfaces.FindAll((intf) => intf.ConnectionType == ct && intf.IsConnected);
        }

        /// <summary>
        /// Matching is case-insensitive through ToLower, and several aliases share a target: "COM",
        /// "rs232" and "serial" all give Serial. Any other text throws ArgumentOutOfRangeException
        /// with the text as parameter name, and a null string fails inside ToLower.
        /// </summary>
        public static ConnectionType ConvertToConnectionType(string strType)
        {
            switch (strType.ToLower())
            {
                case "bluetooth":
                    return ConnectionType.Bluetooth;
                case "serial" :
                case "com":
                case "rs232":
                    return ConnectionType.Serial;
                case "profibus":
                    return ConnectionType.Profibus;
                case "modbuscom":
                case "modbusrtu":
                case "modbus":
                    return ConnectionType.ModbusRTU;
                case "modbustcp":
                    return ConnectionType.ModbusTCP;
                case "test":
                    return ConnectionType.TestConnection;
                default:
                    throw new ArgumentOutOfRangeException(strType, "Es wurde kein passendes Kommunikations-Interface ausgesucht: " + strType);
            }
        }

        /// <summary>
        /// Rescans the hardware while keeping adapter objects stable across scans. The current list
        /// is copied aside and cleared, the native scan result is walked, and for each name the
        /// previous instance is reused when one exists.
        /// </summary>
        public ICollection<Adapter> FindAdapters()
        {
            ICollection<Adapter> oldAdapters = new System.Collections.ObjectModel.Collection<Adapter>();
            foreach (Adapter adapter2 in Adapters)
            {
                oldAdapters.Add(adapter2);
            }


            Adapters.Clear();

            foreach (Adapter adapter2 in NativeFindAdapters())
            {
                adapter2.ConnectionType = this.ConnectionType;
                // Matching is by name, so an adapter held in SettingAdapter stays the same object
                // after a rescan. Example: old {A}, native {A', B} gives {A (old instance), B}.
                Adapter oldAdapter = oldAdapters.FirstOrDefault((x) => x.Name == adapter2.Name);
                if (oldAdapter != null)
                {
                    Adapters.Add(oldAdapter);
                }
                else
                {
                    Adapters.Add(adapter2);
                }

            }

            return Adapters;
        }

        /// <summary>
        /// Replaces the whole filter. Null leaves it empty, which IsAddressValidByFilter treats as
        /// accepting every address.
        /// </summary>
        public virtual void SetAddressFilter(string[] addresses)
        {
            AddressFilter.Clear();
            if (addresses == null)
            {
                return;
            }

            foreach (string addr in addresses)
            {
                AddressFilter.Add(addr);
            }
        }

        /// <summary>
        /// Does nothing when the registry was never created or is empty.
        /// </summary>
        public static void DisposeAll()
        {
            if (AllInterfaces == null || AllInterfaces.Count == 0)
            {
                return;
            }


            // Dispose removes each instance from AllInterfaces, and removing from a List inside a
            // foreach over it would throw. Iterating a copy avoids that.
            IoInterface[] copyList = AllInterfaces.ToArray();

            foreach (IoInterface intf in copyList)
            {
                if (!intf.IsBaseInstance)
                {
                    intf.Dispose();
                }
            }

            // Base instances are disposed in a second pass, only after all other instances.
            foreach (IoInterface intf2 in copyList)
            {
                if (intf2.IsBaseInstance)
                {
                    intf2.Dispose();
                }
            }
        }

        /// <summary>
        /// A second call returns at once. If a step throws, IsDisposed stays false and the instance
        /// stays registered, so a later call runs the sequence again. Whether the error reaches the
        /// caller depends on ThrowMessage.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            try
            {
                // The disconnect runs on the thread pool and is awaited here, so it ends (or its
                // error is reported) before the settings are cleared and the native dispose runs.
                Task.Run(() => DisconnectAsync()).GetAwaiter().GetResult();
                DataInput.Clear();
                Settings.Clear();
                NativeDispose();
                IsDisposed = true;
                // IsDisposed is already true here, so this call removes the instance from
                // AllInterfaces rather than adding it.
                UpdateAllInterfaces();
            }
            catch (Exception ex)
            {
                ThrowMessage("While Disposing IO-Interface: " + ex.Message);
            }

        }

        /// <summary>
        /// Through the IsCanceling setter this also calls DataInput.Cancel. WaitForTimeoutOrCancel
        /// stops at its next step check.
        /// </summary>
        public void Cancel()
        {
            IsCanceling = true;
        }

        /// <summary>
        /// Unlike the static variant, Unknown here narrows to this instance's own connection type.
        /// </summary>
        public List<IoInterface> GetConnectedInterfaces(ConnectionType ct = ConnectionType.Unknown)
        {
            if (ct == ConnectionType.Unknown)
            {
                ct = this.ConnectionType;
            }

            return GetAllConnectedInterfaces(ct);
        }

        public List<IoInterface> GetInterfaces(ConnectionType ct = ConnectionType.Unknown)
        {
            if (ct == ConnectionType.Unknown)
            {
                ct = this.ConnectionType;
            }


            return GetAllInterfaces(ct);
        }

        public async Task DiscoverDevicesAsync(string[] addresses = null)
        {
            Exception excep = null;
            // A second call while a scan runs returns at once, without an error and without
            // events.
            if (IsDiscovering)
            {
                return;
            }

            // IsDiscovering is written through to the adapter, so this check must come first. If
            // ThrowMessage does not throw, the method simply returns.
            if (CurrentAdapter == null || String.IsNullOrEmpty(CurrentAdapter.Name))
            {
                ThrowMessage("No Hardware-Adapter found or set");
                return;
            }
            DebugWriteLine("=> StartDiscovery");
            // Cleared at each start so a stop request from an earlier scan does not end this one.
            IsDiscoveringStopped = false;
            IsDiscovering = true;
            if (addresses != null)
            {
                SetAddressFilter(addresses);
            }

            CurrentAdapter.Devices.Clear();
            CurrentAdapter.ResetDevices(CurrentAdapter.HistoryDevices);
            // Native errors are held rather than thrown, so on every path IsDiscovering is cleared
            // and DiscoveryFinished fires before the error is reported.
            try
            {
                await NativeDiscoverDevicesAsync(addresses).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                excep = ex;
            }

            IsDiscovering = false;

            InvokeDiscoveryFinished();
            if (excep != null)
            {
                // Reported as IoInterfaceException with the native exception as inner exception.
                // With exceptions disabled it is dropped.
                ThrowMessage(excep.Message,excep);
            }
        }

        /// <summary>
        /// Requests the stop on a pool thread, then polls until the scan has ended. Any exception
        /// from the stop request or the polling is rethrown to the caller after the pool task ends.
        /// </summary>
        public async Task StopDiscoveryAsync()
        {
            Exception excep = null;
            await Task.Run(async () =>
            {
                try
                {
                    await StopDiscovery();
                    // Checks every 100 ms with no time limit. It returns only once
                    // DiscoverDevicesAsync or FinishDiscovery has cleared IsDiscovering.
                    while (true)
                    {
                        if (!IsDiscovering)
                        {
                            break;
                        }
                        await Task.Delay(100);
                    }
                }
                catch (Exception ex)
                {
                    excep = ex;
                }
            }).ConfigureAwait(false);

            if (excep != null)
            {
                throw excep;
            }
        }

        /// <summary>
        /// Does nothing when no scan is running. The flag is set before the native stop so derived
        /// scan loops can see the request while the native stop runs.
        /// </summary>
        public async Task StopDiscovery()
        {
            DebugWriteLine("=> StopDiscovery");
            if (!IsDiscovering)
            {
                return;
            }

            IsDiscoveringStopped = true;
            await NativeStopDiscoverDevices();
        }

        /// <summary>
        /// Both null-conditionals make this a no-op when there is no adapter or no history
        /// collection.
        /// </summary>
        public virtual void ClearDiscoveryHistory()
        {
            CurrentAdapter?.HistoryDevices?.Clear();
        }

        /// <summary>
        /// The base version only yields; derived classes that save discoveries override it.
        /// </summary>
        public virtual async Task ClearDiscoverySaveAsync()
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// Order matters: reset the cancel state, reject busy or disconnecting states, validate the
        /// device and adapter, register the device, then connect. Connected is raised on every path
        /// except the early return, and any error is reported last, after logging.
        /// </summary>
        public async Task ConnectAsync(CancellationToken cancellationToken, ISettings settings = null)
        {
            DebugWriteLine("=> Connect");
            Device device = null;
            string error = string.Empty;
            // The setter calls DataInput.Cancel even when assigning false, so the buffer's own
            // cancel flag is cleared on the next line. Without that, reads after a cancelled
            // attempt would stay cancelled.
            IsCanceling = false;
            DataInput.IsCancelling = false;
            // An interface already connected or connecting returns silently, without an event or
            // error.
            if (IsConnected || IsConnecting)
            {
                return;
            }
            if (IsDisconnecting)
            {
                error = "Device is still disconnecting.";
            }
            else
            {
                IsDiscoveringStopped = false;
                IsConnecting = true;
                device = CurrentDevice;
                if (device == null)
                {
                    error = "No device selected!";
                }
                else if (String.IsNullOrEmpty(device.Address))
                {
                    error = "No device address defined!";
                }
                else
                {
                    try
                    {
                        // CheckIfSupported rescans adapters when none are known. CreateDevice
                        // applies the address filter and adds the device to the adapter history.
                        if (!CheckIfSupported())
                        {
                            error = "No hardware adapter!";
                        }
                        else if (CreateDevice(device) == false)
                        {
                        }
                        else
                        {
                            // Connecting is raised only once the device has passed these checks.
                            InvokeConnecting(new DeviceEventArgs { Device = device});

                            if (SettingMaxConnectTries.Value > 0)
                            {
                                bool res = await NativeConnectAsync(device, cancellationToken).ConfigureAwait(false);

                                // The native result decides IsConnected. The base
                                // NativeConnectAsync returns false, so a derived class must
                                // override it for a connection to succeed.
                                this.IsConnected = res;
                            }
                            else
                            {
                                this.IsConnected = true;
                            }
                            device.IsConnected = IsConnected;
                        }
                    }
                    catch(Exception ex)
                    {
                        // The error is kept as a message and reported after the Connected event,
                        // so listeners still learn of the failed attempt.
                        error = ex.Message;
                        device.IsConnected = IsConnected;
                    }
                }
            }

            IsConnecting = false;

            InvokeConnected(new DeviceEventArgs { Device = device, Error = !IsConnected });
            // Covers failures that left no message, such as CreateDevice returning false or the
            // native connect returning false. Example: address "5" gives Can't connect device with
            // address "5".
            if (!IsConnected && String.IsNullOrEmpty(error))
            {
                error = "Can't connect device with address \"" + device?.Address + "\"";
            }
            LoggerAddLog($"Verbindung hergestellt: {IsConnected}{(String.IsNullOrEmpty(error) ? "" : " -> " + error)}");

            if (!String.IsNullOrEmpty(error))
            {
                ThrowMessage(error);
            }
        }

        /// <summary>
        /// Returns silently when already disconnecting or not connected. On the other paths
        /// Disconnected is raised with Error set whenever a message was recorded, and the message
        /// is reported after logging.
        /// </summary>
        public virtual async Task DisconnectAsync()
        {
            string error = string.Empty;
            if (IsDisconnecting || !IsConnected)
            {
                return;
            }
            Device device = CurrentDevice;
            if (device == null)
            {
                error = "No Device is selected in Setting!";
            }
            else if (IsConnecting)
            {
                error = "Device is still connecting!";
            }
            else
            {
                try
                {
                    IsDisconnecting = true;

                    InvokeDisconnecting(new DeviceEventArgs { Device = device });


                    // True from the native step means the link is closed. The base version returns
                    // false, which leaves IsConnected true.
                    bool ok = await NativeDisconnectAsync();
                    IsConnected = !ok;
                    device.IsConnected = IsConnected;

                    // Drops stale input, both the managed buffer and the native one, so the next
                    // connection starts with an empty buffer.
                    ClearInputBuffer();
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }
            // Cleared on every path past the early return, including after an exception, so a
            // later disconnect is not blocked.
            IsDisconnecting = false;

            InvokeDisconnected(new DeviceEventArgs { Device = device, Error = (!String.IsNullOrEmpty(error))});
            LoggerAddLog($"Verbindung getrennt: {!IsConnected}{(String.IsNullOrEmpty(error) ? "" : " -> " + error)}");

            if (!String.IsNullOrEmpty(error))
            {
                ThrowMessage(error);
            }
        }

        public void Connect(ISettings settings = null)
        {
        }

        /// <summary>
        /// Convenience overload that connects without a cancellation token.
        /// </summary>
        public async Task ConnectAsync(ISettings settings = null)
        {
            await ConnectAsync(CancellationToken.None, settings);
        }

        public void Disconnect()
        {
        }

        /// <summary>
        /// Outgoing bytes are logged before the write. The transfer counter is updated only after
        /// the native write completes without throwing.
        /// </summary>
        public async Task WriteAsync(RawData data)
        {
            LoggerAddLog(false, data.Data, null);
            await NativeWriteAsync(data.Data);
            this.DataTransferRateInfo?.AddNumberOfWrittenBytes(data.Data.Length);
        }

        /// <summary>
        /// The read runs synchronously on the calling thread and blocks until data or the timeout.
        /// Errors are thrown directly from this call, not inside a faulted task; the returned task
        /// is always already complete.
        /// </summary>
        public Task<RawData> ReadAsync(int size, int timeout = -1)
        {
            RawData data = null;
            Exception excep = null;
            try
            {
                data = ReadIntern(size, timeout);
            }
            catch (Exception ex)
            {
                excep = ex;
            }

            if (excep != null)
            {
                throw excep;
            }
            else
            {
                return Task.FromResult(data);
            }
        }

        private RawData ReadIntern(int size, int timeout = -1)
        {
            // Here 0 also falls back to the setting. Example: timeout 0 with the default setting
            // waits 2000 ms.
            if (timeout <= 0)
            {
                timeout = SettingReadTimeout.Value;
            }

            RawData newData = new RawData();
            // A zero-size request returns an empty RawData without touching the buffer.
            if (size == 0)
            {
                return newData;
            }

            // Null means the buffer delivered nothing within the timeout. The result is still
            // logged, as received, with whatever Data RawData holds by default.
            byte[] memdata = ReadInput(size, timeout);
            if (memdata != null)
            {
                newData.Data = memdata;
                newData.Size = memdata.Length;
                this.DataTransferRateInfo?.AddNumberOfReadBytes(memdata.Length);
            }
            else
            {
                DebugWriteLine("Keine (oder zu wenig) Daten gelesen!");
            }
            LoggerAddLog(true, newData.Data, null);
            return newData;
        }




        /// <summary>
        /// Register reads are logged as received, except input-register reads, which are left out
        /// of the log.
        /// </summary>
        public byte[] ReadRegister(Device device, int registerAddr, ModbusRegisterType registerTyp)
        {
            var ret = NativeReadRegister(device, registerAddr, registerTyp);
            if (registerTyp != ModbusRegisterType.ReadInputRegister)
            {
                LoggerAddLog(true, ret, $"[{device.Address}] Read Register {registerAddr} ({registerTyp})");
            }

            return ret;
        }

        public async Task<byte[]> ReadRegisterAsync(Device device, int registerAddr, ModbusRegisterType registerTyp)
        {
            var ret = await NativeReadRegisterAsync( device,  registerAddr, registerTyp);
            if (registerTyp != ModbusRegisterType.ReadInputRegister)
            {
                LoggerAddLog(true, ret, $"[{device.Address}] Read Register {registerAddr} ({registerTyp})");
            }

            return ret;
        }


        /// <summary>
        /// The swapped parameter order (type before address) selects this overload. It returns the
        /// value as text, which is logged inline instead of as bytes.
        /// </summary>
        public async Task<string> ReadRegisterAsync(Device device, ModbusRegisterType registerTyp, int registerAddr)
        {
            var ret = await NativeReadRegisterAsync( device,   registerTyp, registerAddr);
            if (registerTyp != ModbusRegisterType.ReadInputRegister)
            {
                LoggerAddLog(true, null, $"[{device.Address}] Read Register {registerAddr} ({registerTyp}) = {ret}");
            }
           
            return ret;
        }
        /// <summary>
        /// Logs the write as sent before delegating, so the log entry exists even if the native
        /// write fails.
        /// </summary>
        public async Task WriteRegisterAsync(string deviceAddr, string registerTyp, int registerAddr, string registerValue)
        {
            LoggerAddLog(false, null, $"[{deviceAddr}] Write Register {registerAddr} ({registerTyp}) = {registerValue}");
            await NativeWriteRegisterAsync( deviceAddr,  registerTyp,  registerAddr,  registerValue);

        }


        /// <summary>
        /// Returns the native success flag. The base native version always reports false.
        /// </summary>
        public async Task<bool> WriteRegisterAsync(Device device, string registerTyp, int registerAddr, byte[] registerValues)
        {
            LoggerAddLog(false, registerValues, $"[{device.Address}] Write Register {registerAddr} ({registerTyp})");
            return await NativeWriteRegisterAsync(device, registerTyp, registerAddr, registerValues);

        }

        public void ClearInputStream()
        {
            ClearInputBuffer();
        }

        public IDataTransferRateInfo DataTransferRateInfo { get; set; }

        public DataBuffer DataInput { get; set; }

        protected SynchronizationContext MainContext { get; set; }

        public Adapter CurrentAdapter
        {
            get => SettingAdapter.Value;
            set => SettingAdapter.Value = value;
        }

        public Device CurrentDevice
        {
            get => SettingDevice.Value;
            set => SettingDevice.Value = value;
        }

        /// <summary>
        /// Set by StopDiscovery and cleared when discovery or a connect starts. Derived scan loops
        /// can poll it to end early.
        /// </summary>
        protected bool IsDiscoveringStopped { get; set; }

        protected Exception DiscoveryException { get; set; }

        /// <summary>
        /// Each Invoke method hands the raise to ExecuteInMainThreadAndWait. The debug line records
        /// whether any handler is attached.
        /// </summary>
        protected virtual void InvokeConnected(DeviceEventArgs e)
        {
            DebugWriteLine($"> Invoke Connected: {e.Device?.Name} ({e.Device?.Address}) = {e.Device?.IsConnected}, Event handled = {(this.Connected != null)}");

            ExecuteInMainThreadAndWait(() => { this.Connected?.Invoke(this, e); });
        }

        protected virtual void InvokeConnecting(DeviceEventArgs e)
        {
            ExecuteInMainThreadAndWait(() =>
            {
                this.Connecting?.Invoke(this, e);
            });
        }


        protected virtual void InvokeDisconnecting(DeviceEventArgs e)
        {
            ExecuteInMainThreadAndWait(() =>
            {
                this.Disconnecting?.Invoke(this, e);
            });
        }



        protected virtual void InvokeDisconnected(DeviceEventArgs e)
        {
            DebugWriteLine($"> Invoke Disconnected: {e.Device?.Name}, Event handled = {(this.Disconnected != null)}");

            ExecuteInMainThreadAndWait(() => { this.Disconnected?.Invoke(this, e); });
        }

        protected virtual void InvokeDiscoveryStarted()
        {
            DebugWriteLine($"> Invoke DiscoveryStarted, Event handled = {(this.DiscoveryStarted != null)}");

            ExecuteInMainThreadAndWait(() =>
            {
                this.DiscoveryStarted?.Invoke(this, EventArgs.Empty);
            });
        }

        protected virtual void InvokeDiscoveryFinished()
        {
            DebugWriteLine($"> Invoke DiscoveryFinished, Event handled = {(this.DiscoveryFinished != null)}");

            ExecuteInMainThreadAndWait(() =>
            {
                this.DiscoveryFinished?.Invoke(this, EventArgs.Empty);
            });
        }
        /// <summary>
        /// Skips the marshalling path entirely when nobody listens.
        /// </summary>
        protected virtual void InvokeDiscoveringDevice(DiscoveringDeviceEventArgs e)
        {
            DebugWriteLine($"> Invoke DiscoveringDevice: {e.Device?.DiscoveringStatus}: {e.Device?.Name} ({e.Device?.Address}), Event handled: Async = {DiscoveringDevice != null}, Sync = {DiscoveringDeviceSync != null}");
            if (DiscoveringDevice != null)
            {
                ExecuteInMainThreadAndWait(() => { this.DiscoveringDevice?.Invoke(this, e); });
            }
        }

        /// <summary>
        /// Runs on the caller's thread so handlers see the device before discovery continues.
        /// </summary>
        protected virtual void InvokeDiscoveringDeviceSync(DiscoveringDeviceEventArgs e)
        {

            this.DiscoveringDeviceSync?.Invoke(this, e);
        }


        /// <summary>
        /// The count in the debug line means devices must not be null.
        /// </summary>
        protected virtual void InvokeDeviceListChanged(ICollection<Device> devices)
        {
            DeviceListChangedEventArgs e = new DeviceListChangedEventArgs { Devices = devices };
            DebugWriteLine($"-> Invoke DeviceListChanged: Anzahl = {devices.Count}, Event handled = {DeviceListChanged != null}");

            ExecuteInMainThreadAndWait(() =>
            {
                this.DeviceListChanged?.Invoke(this, e);
            });
        }

        /// <summary>
        /// Picks an adapter lazily: it scans when none are known, takes the first found, and stores
        /// the choice. With no hardware it stores null, so the next call tries again.
        /// </summary>
        protected Adapter GetCurrentAdapter()
        {
            Adapter adapter = this.SettingAdapter.Value;
            if (adapter == null)
            {
                if (Adapters.Count == 0)
                {
                    FindAdapters();
                }
                if (Adapters.Count > 0)
                {
                    adapter = Adapters.ElementAt(0);
                }

                SettingAdapter.Value = adapter;
            }

            return adapter;
        }



        /// <summary>
        /// Rescans when forced or when no adapter is known yet. Once adapters exist, no rescan
        /// happens unless reReadAdapter is true.
        /// </summary>
        protected bool CheckIfSupported(bool reReadAdapter = false)
        {
            if (reReadAdapter || !IsSupported)
            {
                FindAdapters();
            }

            return IsSupported;
        }

        /// <summary>
        /// Only a negative timeout falls back to the setting here; 0 is passed to the buffer
        /// unchanged. ReadIntern has already replaced 0 before it calls this.
        /// </summary>
        protected byte[] ReadInput(int size, int timeout = -1)
        {
            if (timeout < 0)
            {
                timeout = SettingReadTimeout.Value;
            }

            return DataInput.WaitForDataAndGet(size, timeout);
        }

        /// <summary>
        /// Clears both directions: managed and native input, then native output.
        /// </summary>
        protected void ClearBuffer()
        {
            ClearInputBuffer();
            NativeClearOutputBuffer();
        }

        protected void ClearInputBuffer()
        {
            DataInput.Clear();
            NativeClearInputBuffer();
        }

        /// <summary>
        /// Entry point for derived receive code. Null chunks are ignored, and each add may fire
        /// DataAdded and thus InputDataReceived.
        /// </summary>
        protected void CopyToDataInput(byte[] data)
        {
            if (data == null)
            {
                return;
            }

            lock (_lockInput)
            {
                DataInput.Add(data);
            }
        }

        /// <summary>
        /// Prefixes the type name, then 0 for a base instance or 1 otherwise, B or M for background
        /// or foreground thread, the thread id and the task id. Example: a non-base instance on
        /// background thread 7 inside task 3 logs "[1/B/7/3]"; outside a task the last field is
        /// empty.
        /// </summary>
        protected void DebugWriteLine(string msg, int level = DefaultDebugLevel)
        {
            int isBaseInstance = (!IsBaseInstance ? 1 : 0);
            string thread = (Thread.CurrentThread.IsBackground ? "B" : "M");
            int threadId = Thread.CurrentThread.ManagedThreadId;
            int? taskId = System.Threading.Tasks.Task.CurrentId;

            string formatMsg = $"{GetType().Name} [{isBaseInstance}/{thread}/{threadId}/{taskId}] - {msg}";
            LoggerAddLog(formatMsg);
        }

        protected void DebugWriteRawLine(string msg)
        {
        }

        /// <summary>
        /// Log entries are keyed by connection type and by ServiceId when positive, else by Id.
        /// </summary>
        protected void LoggerAddLog(bool isReceived, byte[] data, string info = null)
        {
            int id = this.ServiceId > 0 ? ServiceId : this.Id;
            IoLogger.AddLog( (int)ConnectionType, id, isReceived, data, null, info);
        }

        protected void LoggerAddLog(string msg)
        {
            int id = this.ServiceId > 0 ? ServiceId : this.Id;
            IoLogger.AddLog( (int)ConnectionType, id, msg);
        }

        /// <summary>
        /// Strips every "Error" from the message, then prefixes "Error (&lt;type name&gt;): ".
        /// Example: "Error reading" becomes "Error (&lt;type&gt;):  reading". With exceptions
        /// disabled and no force it returns quietly, so callers keep running past it.
        /// </summary>
        protected void ThrowMessage(string msg, Exception innerException, bool forceException = false)
        {
            const string pattern = @"Error";
            const string replacement = "";
            string tmpMsg = msg.Replace(pattern, replacement);

            string tmpPrefix =  pattern + " (" + GetType().Name + "): " + tmpMsg;
            if ((EnableInterfaceExceptions) || forceException)
            {
                throw new IoInterfaceException(tmpPrefix, innerException);
            }
        }

        protected void ThrowMessage(string msg, bool forceException = false)
        {
            ThrowMessage(msg, null, forceException);
        }

        /// <summary>
        /// Sleeps in 500 ms steps, checking IsCanceling before each one, and returns false if
        /// cancelled. Example: 1200 gives two 500 ms steps; 300 gives one 300 ms step because a
        /// zero step count is raised to 1.
        /// </summary>
        protected bool WaitForTimeoutOrCancel(int milliseconds)
        {
            int step = 500;
            int stepCount = milliseconds / step;
            if (stepCount == 0)
            {
                stepCount = 1;
                step = milliseconds;
            }

            for (int i = 0; i < stepCount; i++)
            {
                if (IsCanceling)
                {
                    break;
                }

                Thread.Sleep(step);
            }

            return IsCanceling == false;
        }

        /// <summary>
        /// High byte of the low 16 bits. Example: 4660 (0x1234) gives 0x12, and Lo gives 0x34.
        /// </summary>
        protected static byte Hi(int value)
        {
            return (byte)((value >> 8) & 0xFF);
        }

        protected static byte Lo(int value)
        {
            return    (byte)((value) & 0xFF);
        }

        protected static byte B(string value)
        {
            if (byte.TryParse(value, out byte b))
            {
                return b;
            }

            return 0;
        }

        protected static int I(string value)
        {
            if (int.TryParse(value, out int i))
            {
                return i;
            }

            return 0;
        }

        /// <summary>
        /// Reads two bytes big-endian from offset. Example: {0x12, 0x34} gives 4660.
        /// </summary>
        protected static UInt16 U16M(byte[] data, int offset = 0)
        {
            return (UInt16)(data[offset + 1] + (ushort)(data[offset] << 8));
        }

        /// <summary>
        /// A len of 0 or less takes the type's size. A size of 0 or a buffer shorter than offset +
        /// len gives an empty string. Example: offset 2, len 2 needs at least 4 bytes.
        /// </summary>
        public static string GetStringFromByteArray(DataTypeRenlanix dataType, byte[] valueBytes, int offset = 0, int len = 0)
        {
            if (len <= 0)
            {
                len = (int)dataType.GetDataTypeSize();
            }

            if (len <= 0)
            {
                return String.Empty;
            }

            if ((valueBytes == null) || (valueBytes.Length < offset + len))
            {
                return String.Empty;
            }

            switch (dataType)
            {
                case DataTypeRenlanix.U16:
                    return U16M(valueBytes, offset).ToString();
                case DataTypeRenlanix.I16:
                    // Reinterprets the big-endian value as signed. Example: {0xFF, 0xFE} gives
                    // 65534, then -2.
                    return ((short)U16M(valueBytes, offset)).ToString();
                default:
                    // Other types convert from a copy of exactly len bytes, through the extension
                    // registered for the mapped data type.
                    byte[] data = new byte[len];
                    Array.Copy(valueBytes, offset, data, 0, len);

                    return DataTypeExtensionsRepository.GetExtension((Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.DataType)dataType.Map())
                        .ConvertToString(data);
            }
        }

        private void DataInput_DataAdded(object sender, EventArgs e)
        {
            this.InputDataReceived?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Hook called from InitSettings during construction; derived classes add their own
        /// settings here.
        /// </summary>
        protected virtual void NativeInitSettings() { }

        protected virtual void NativeDispose() { }

        /// <summary>
        /// Override point for the hardware scan. FindAdapters iterates the result, so an override
        /// must return a collection.
        /// </summary>
        protected virtual ICollection<Adapter> NativeFindAdapters()
        {
            return null;
        }

        /// <summary>
        /// Builds a new Settings and registers six base settings before the derived hook runs, so
        /// derived entries come after them.
        /// </summary>
        private void InitSettings()
        {
            Settings = new Settings();
            Settings.Add(SettingAdapter);
            Settings.Add(SettingDevice);
            Settings.Add(SettingMaxConnectTries);
            Settings.Add(SettingConnectTimeout);
            Settings.Add(SettingReadTimeout);
            Settings.Add(SettingTunnelDelay);
            
            NativeInitSettings();
        }

        /// <summary>
        /// Reuses the history device known for the address, or creates a new one with just that
        /// address, then applies the same checks as the Device overload.
        /// </summary>
        protected virtual bool CreateDevice(string addr, out Device device)
        {
            device = null;
            if (this.CurrentAdapter != null)
            {
                device = this.CurrentAdapter.GetDevice(addr, this.CurrentAdapter.HistoryDevices);
            }


            if (device == null)
            {
                device = new Device();
                device.Address = addr;
            }

            return CreateDevice(device);
        }

        /// <summary>
        /// Null gives false. The device's own adapter is adopted only when no adapter is current. A
        /// missing adapter is reported, and a filtered-out address returns false without an error.
        /// Passing devices are added to the adapter's history.
        /// </summary>
        protected virtual bool CreateDevice(Device device)
        {
            if(device == null)
            {
                return false;
            }

            device.ConnectionType = ConnectionType;
            if (CurrentAdapter == null)
            {
                CurrentAdapter = device.Adapter;
            }

            if (CurrentAdapter == null)
            {
                ThrowMessage("Adapter is not defined");
                return false;
            }

            if (!IsAddressValidByFilter(device.Address))
            {
                return false;
            }

            CurrentAdapter.AddDevice(device, CurrentAdapter.HistoryDevices);

            return true;
        }

        /// <summary>
        /// An empty filter accepts everything; otherwise only exact, case-sensitive matches pass.
        /// </summary>
        protected virtual bool IsAddressValidByFilter(string address)
        {
            if (this.AddressFilter.Count == 0)
            {
                return true;
            }


            return AddressFilter.Any((x) => x.Equals(address));
        }

        public virtual Adapter CreateAdapter(string name)
        {
            return null;
        }

        public virtual Task<List<IDevice>> DiscoverDevicesOnlyAsync()
        {
            return Task.FromResult(new List<IDevice>());
        }

        protected virtual async Task NativeDiscoverDevicesAsync(string[] addresses = null)
        {
        }

        protected virtual async Task<bool> NativeStopDiscoverDevices()
        {
            return false;
        }

        /// <summary>
        /// New, Next and Updated devices are added, and the adapter's returned instance is used
        /// from then on. Gone devices are removed. Both discovery events fire in every case, but
        /// DeviceListChanged fires only when the list was touched.
        /// </summary>
        protected virtual void HandleDeviceDiscovery(Device device, int count = 0, int number = 0)
        {
            bool handled = false;
            if (IsVisibleDiscoveringStatus(device.DiscoveringStatus))
            {
                device = this.CurrentAdapter.AddDevice(device);
                handled = true;
            }

            if (device.DiscoveringStatus == EDiscoveringStatus.Gone)
            {
                this.CurrentAdapter.RemoveDevice(device);
                handled = true;
            }

            DiscoveringDeviceEventArgs e = new DiscoveringDeviceEventArgs
            {
                Device = device,
                Count = count,
                Number = number
            };

            this.InvokeDiscoveringDevice(e);
            this.InvokeDiscoveringDeviceSync(e);

            if (handled)
            {
                InvokeDeviceListChanged(CurrentAdapter.Devices);
            }
        }

        /// <summary>
        /// Statuses that keep a device in the visible list.
        /// </summary>
        private bool IsVisibleDiscoveringStatus(EDiscoveringStatus deviceStatus)
        {
            return deviceStatus == EDiscoveringStatus.New  || deviceStatus == EDiscoveringStatus.Next ||
                   deviceStatus == EDiscoveringStatus.Updated;
        }

        /// <summary>
        /// Looks the address up on the adapter. A new device without a name is called "Device "
        /// plus the address, so "07" becomes "Device 07". An existing device takes the given name
        /// whenever it differs.
        /// </summary>
        protected virtual void HandleDeviceDiscovery(string address, string name = null,  EDiscoveringStatus status = EDiscoveringStatus.New, int count = 0, int number = 0)
        {

            Device device = CurrentAdapter.GetDevice(address);
            if (device == null)
            {
                device = new Device
                {
                    Address = address,
                    Name = name ?? "Device " + address,
                };
            }
            else
            {
                if (device.Name != name)
                {
                    device.Name = name;
                }
            }
            device.DiscoveringStatus = status;
            HandleDeviceDiscovery(device, count, number);
        }

        /// <summary>
        /// Merges a report that may come over classic or low-energy scanning. If the first stored
        /// entry is low-energy and the new one is classic, the entry is switched to classic; in the
        /// reverse case the report is ignored. The stored entry with the same kind is updated with
        /// name, RSSI, time and status before the report is passed on.
        /// </summary>
        protected virtual void HandleDeviceDiscovery(Device device)
        {
            List<Device> oldDevices = CurrentAdapter.GetAllDevices(device.Address).ToList();
            if (oldDevices.Count > 0)
            {
                if (oldDevices.First().IsLowEnergy && !device.IsLowEnergy)
                {
                    oldDevices.First().IsLowEnergy = false;
                }
                else if (!oldDevices.First().IsLowEnergy && device.IsLowEnergy)
                {
                    return;
                }
            }


            Device oldDevice = oldDevices.FirstOrDefault(x => x.IsLowEnergy == device.IsLowEnergy);
             if (oldDevice != null)
             {
                if (device.Name != oldDevice.Name)
                {
                    oldDevice.Name = device.Name;
                }

                if (device.Rssi != oldDevice.Rssi)
                {
                    oldDevice.Rssi = device.Rssi;
                }
             }
             else
             {
                 oldDevice = device;
             }
             oldDevice.LastSeen = DateTime.Now;
             oldDevice.DiscoveringStatus = device.DiscoveringStatus;
             HandleDeviceDiscovery(device, 0, 0);
        }


        /// <summary>
        /// Reconciles a full scan result with the current list, which is snapshotted first because
        /// handlers change it. Addresses are deduplicated, first one wins. Example: known A(New),
        /// B(Next), C with scan [A, B, D]: A is skipped, B is reported again, C is marked Gone and
        /// removed, and D is added as New.
        /// </summary>
        protected virtual void HandleDeviceDiscoveryList((string address, string name)[] discDevices)
        {
            Device[] devices = new Device[CurrentAdapter.Devices.Count];
            for (int i = 0; i < devices.Length; i++)
            {
                devices[i] = CurrentAdapter.Devices.ElementAt(i);
            }

            Dictionary<string, (string Addr, string Name, bool isAlreadyKnown)> discoveredDevices =
                new Dictionary<string, (string Addr, string Name, bool isAlreadyKnown)>();
            foreach ((string Addr, string Name) disc in discDevices)
            {
                if (!discoveredDevices.ContainsKey(disc.Addr))
                {
                    discoveredDevices.Add(disc.Addr, (Addr: disc.Addr, Name: disc.Name, isAlreadyKnown: false));
                }
            }
            foreach (Device device in devices)
            {
                string addr = device.Address;
                if (discoveredDevices.ContainsKey(addr))
                {
                    discoveredDevices[addr] = (discoveredDevices[addr].Addr, discoveredDevices[addr].Name, true);
                    if (device.DiscoveringStatus == EDiscoveringStatus.New)
                    {
                        continue;
                    }

                }
                else
                {
                    device.DiscoveringStatus = EDiscoveringStatus.Gone;
                }

                HandleDeviceDiscovery(device);
            }

            foreach ((string Addr, string Name, bool isAlreadyKnown) discDevice in discoveredDevices.Values)
            {
                if (!discDevice.isAlreadyKnown )
                {
                    HandleDeviceDiscovery(discDevice.Addr, discDevice.Name, EDiscoveringStatus.New);
                }

            }
        }

        /// <summary>
        /// For derived scans that end on their own: it clears the flag that StopDiscoveryAsync
        /// polls and raises DiscoveryFinished.
        /// </summary>
        protected void FinishDiscovery()
        {
            IsDiscovering = false;
            InvokeDiscoveryFinished();
        }

        protected virtual Task<bool> NativeConnectAsync(string addr, CancellationToken cancellationToken)
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// The Device overload forwards only the address, so derived classes may override either
        /// one.
        /// </summary>
        protected virtual Task<bool> NativeConnectAsync(Device device, CancellationToken cancellationToken)
        {
            return NativeConnectAsync(device.Address, cancellationToken);
        }

        protected virtual Task<bool> NativeDisconnectAsync()
        {
            return Task.FromResult(false);
        }

        protected virtual async Task NativeWriteAsync(byte[] data)
        {
        }

        /// <summary>
        /// Default register access does nothing: the reads return null or an empty string, and the
        /// writes report no success.
        /// </summary>
        protected virtual async Task<byte[]> NativeReadRegisterAsync(Device device, int registerAddr, ModbusRegisterType registerTyp)
        {
            await Task.Delay(1);
            return null;

        }

        protected virtual byte[] NativeReadRegister( Device device,  int registerAddr,  ModbusRegisterType registerTyp)
        {
            return null;

        }

        protected virtual async Task<string> NativeReadRegisterAsync(Device device, ModbusRegisterType registerTyp, int registerAddr)
        {
            await Task.Delay(1);
            return String.Empty;

        }

        protected virtual async Task NativeWriteRegisterAsync(string deviceAddr, string registerTyp, int registerAddr, string registerValue)
        {
            await Task.Delay(1);
        }

        protected virtual async Task<bool> NativeWriteRegisterAsync(Device device, string registerTyp, int registerAddr, byte[] values)
        {
            await Task.Delay(1);
            return await Task.FromResult(false);
        }

        /// <summary>
        /// Attached to the buffer's DataCheckEvent in the constructor. Derived classes can pull
        /// pending bytes here and pass them to CopyToDataInput.
        /// </summary>
        protected virtual void NativeCheckForInput(object sender, EventArgs e)
        {
        }

        protected virtual void NativeClearOutputBuffer()
        {
        }

        protected virtual void NativeClearInputBuffer()
        {
        }




        /// <summary>
        /// Keeps registry membership in step with IsDisposed: it adds a live instance once and
        /// removes a disposed one.
        /// </summary>
        private void UpdateAllInterfaces()
        {
            bool exists = IoInterface.AllInterfaces.Contains(this);
            if (IsDisposed)
            {
                if (exists)
                {
                    IoInterface.AllInterfaces.Remove(this);
                }
            }
            else if (!exists)
            {
                IoInterface.AllInterfaces.Add(this);
            }
        }

        private void ExecuteInMainThreadAndWait(Action action)
        {
            // Marshals only when a context was captured, it differs from the current one, and the
            // caller is a background thread. Every other case runs the action inline.
            if ((this.MainContext != null) && (this.MainContext != SynchronizationContext.Current) && (Thread.CurrentThread.IsBackground))
            {

                this.MainContext.Post((object x) =>
                {
                    DebugWriteLine("Action on ui thread");
                    action.Invoke();
                    DebugWriteLine("Action on ui thread completed, set event");
                }, null);

                DebugWriteLine("Wait for action on ui thread completed");
                DebugWriteLine("Action on ui thread completed");
            }
            else
            {
                action.Invoke();
            }
        }

        internal Settings HwPortSettings { get; set; }
        internal Dictionary<string, Settings> HwPorts { get; set; }

        /// <summary>
        /// Builds sample port settings keyed by port name, adds one extra entry to the first, and
        /// writes every name and value to the debug log.
        /// </summary>
        internal void TestSettings()
        {
            HwPorts = new Dictionary<string, Settings>();

            Settings hw = new Settings();
            hw.Add(
                new Setting<string>
                {
                    Name = "Name",
                    Description = "Name des Ports",
                    DefaultValue = "COM1"
                }
                );
            hw.Add(
            new Setting<string>
            {
                Name = "Description",
                Description = "Beschreibung",
                DefaultValue = "Schnittstelle COM1"
            }
            );
            HwPorts.Add("COM1", hw);
            hw = new Settings();
            hw.Add(
                new Setting<string>
                {
                    Name = "Name",
                    Description = "Name des Ports",
                    DefaultValue = "COM8"
                }
                );
            hw.Add(
            new Setting<string>
            {
                Name = "Description",
                Description = "Beschreibung",
                DefaultValue = "Schnittstelle COM8"
            }
            );
            HwPorts.Add("COM18", hw);

            HwPorts["COM1"].Add(new Setting<string>
            {
                Name = "Adresse",
                Description = "xxx",
                DefaultValue = "12.34.56.78"
            });

            foreach (Settings abc in HwPorts.Values)
            {
                foreach (SettingBase setting in abc.Items)
                {
                    DebugWriteLine($"HW: {setting.Name} = {setting.Value}");
                }
            }
        }
    }
}
