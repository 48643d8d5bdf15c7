using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement;
using Alrinia.Client.Modules.Utils.Common.Logic.Timer;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Common.Compilation.Service.Device;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.DeviceInfo;
using Alrinia.Common.Service.Renlanix.Setting;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Stellt Methoden zu Datenkommunikation für eine DeviceCommunication mit einem Alrinia Gerät bereit
    /// </summary>
    public class IoService : IIoService
    {
        #region Constants

        /// <summary>
        /// Debug-Flag: 'true', wenn alle Info ausgegeben werden soll wie z.B.: HexString und Mehrkanaldarstellung des Frames
        /// </summary>
        public static bool EnableExtendedDebug = false;

        public static bool LogCompleteCommunication { get; set; }

        #endregion

        #region Statics

        /// <summary>
        /// Static, so every instance shares it. It counts ticks of a running 50 ms timer and goes
        /// back to 0 when a timer is registered or released. TimerCounter exposes it.
        /// </summary>
        private static long _timerCounter = 0;
        /// <summary>
        /// Tick period in milliseconds, passed to StartTimer on registration and again after each
        /// tick. TimerCounter times this value approximates elapsed milliseconds: 40 ticks is about
        /// 2 s.
        /// </summary>
        private static int _timerInterval = 50;
        /// <summary>
        /// Source of IdNum. Init increments it once for each constructed instance, so the first
        /// service gets 1, the next 2, and so on. The numbers appear in the log prefixes.
        /// </summary>
        private static int _idCounter = 0;

        /// <summary>
        /// Interface-Klassen
        /// </summary>
        public static Dictionary<ConnectionType, IoInterface> BaseIoInterfaces = new Dictionary<ConnectionType, IoInterface>();

        /// <summary>
        /// Registry of live instances. Init creates the list on first use and adds each new
        /// service, and Dispose removes it. Once the list is empty, the shared KeepAlive singleton
        /// is disposed. DisposeAll iterates over a copy of it.
        /// </summary>
        protected static List<IoService> AllServices { get; set; }

        #endregion

        #region Fields

        /// <summary>
        /// Backing field for EnableExceptions. ThrowFinal reads the property to decide whether a
        /// ServiceException is thrown at all.
        /// </summary>
        private bool _enableExceptions;
        /// <summary>
        /// Backing field for EnableKeepAlive. KeepAlive.InternUpdate and the timer tick read it to
        /// decide whether this service stays in the keep-alive list.
        /// </summary>
        private bool _enableKeepAlive;
        /// <summary>
        /// Flag, das angibt, ob die Bearbeitung interneal abgebrochen werden soll
        /// </summary>
        private bool _isCanceling;
        /// <summary>
        /// Read and written only through IsBusy, under _setBusyLock. WaitForServiceReadyAsync and
        /// ExecuteService use it to claim the service.
        /// </summary>
        private volatile bool _isBusy;

        /// <summary>
        /// Run flag of the receive loop. StartDataBufferTask sets it, StopDataBufferTask clears it,
        /// and the loop checks it after every wake-up. It is volatile because the loop runs on its
        /// own long-running thread.
        /// </summary>
        protected volatile bool _dataBufferEnable;
        /// <summary>
        /// Number of callers currently polling in WaitForServiceReadyAsync. It only appears in the
        /// debug lines there.
        /// </summary>
        private int _waitingCounter;
        /// <summary>
        /// Handle of the long-running receive loop. StopDataBufferTask waits on it for up to one
        /// second and then drops the reference.
        /// </summary>
        private Task _dataBufferTask;
        /// <summary>
        /// Set by DisconnectDeviceAsync and cleared by ConnectDeviceAsync. While it is set,
        /// ExecuteService refuses every queued call whose response type is not
        /// AppResponseDisconnected.
        /// </summary>
        private volatile bool _disconnectInProgress;

        #endregion

        #region Managed properties, fields and construction

        /// <summary>
        /// Starts at 1, the lowest level that InvokeUserLevelChanged accepts. Interface_Connected
        /// writes 1 back into this field directly, so a connect raises no UserLevelChanged event.
        /// </summary>
        private byte _userLevel = 1;

        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(IoService));

        /// <summary>
        /// Wird ein Zeit für die Entkopplung der empfangenen Protokolle
        /// </summary>
        public IDeviceTimerFactory DeviceTimerFactory;
        protected DateTime LastUnrequestedProtocolTime;

        /// <summary>
        /// Created in Init. Most Invoke... helpers hand their handler call to it instead of raising
        /// the event directly, so it must exist before any of those events can be raised.
        /// </summary>
        protected EventInvoker EventInvoker;

        /// <summary>
        /// Input-Frames list
        /// </summary>
        protected ConcurrentQueue<byte[]> FrameBuffer = new ConcurrentQueue<byte[]>();
        protected Queue<byte[]> UnreqestedFrameBuffer = new Queue<byte[]>();
        protected List<byte> CurrentFrame = new List<byte>();

        protected object FrameBufferLock = new Object();

        /// <summary>
        /// Wake-up signal for the receive loop. As a ManualResetEvent it stays set until the loop
        /// resets it, so a Set that arrives while the loop is busy is not lost and causes one more
        /// pass.
        /// </summary>
        private ManualResetEvent _dataBufferTaskEvent = new ManualResetEvent(false);
        protected ManualResetEvent CheckInputEvent = new ManualResetEvent(false);

        /// <summary>
        /// Gibt die den Typ der Verbindung an (für Instanzierung des IoService notwending)
        /// </summary>
        public ConnectionType ConnectionType
        {
            get
            {
                // Falls back to USB when no IIoInterface is attached. IsFieldbusConnection,
                // IsModbusConnection and the block-size rule in Init therefore treat such a
                // service as a USB link.
                return Interface?.ConnectionType ?? ConnectionType.USB;
            }
        }

        /// <summary>
        /// Defines the isMobileApp.
        /// </summary>
        public bool IsMobileApp;

        /// <summary>
        /// Gets or sets CurrentServiceState
        /// </summary>
        public ServiceState CurrentState { get; set; }

        public ConnectionType ConnectionTypeVariant { get; set; }

        /// <summary>
        /// Gets or sets the _disDeviceTimerFactory
        /// </summary>
        private IDeviceTimer _timer50ms = null;

        /// <summary>
        /// Gets or sets the _timerUsed
        /// </summary>
        private int _timerUsed = 0;

        /// <summary>
        /// Wird für die KeepAlive-Kommunikation verwendet
        /// </summary>
        private KeepAliveService KeepAliveMember = null;

        /// <summary>
        /// Fallback DeviceValues created in Init. CurrentDeviceValues returns it only when no
        /// current device supplies values of its own.
        /// </summary>
        private DeviceValues _deviceValues = null;

        /// <summary>
        /// Cleared on connect and set by the first Interface_Disconnected. A later Disconnected
        /// event for the same link is then ignored once CurrentState already reads Disconnected.
        /// </summary>
        private bool _isFinishing = false;

        #endregion

        #region Managed properties

        /// <summary>
        ///   Gets or sets UserInfoManager
        /// </summary>
        public IUserInfoManager UserInfoManager { get; set; }
        /// <summary>
        ///   Gets or sets DataDefinitionService
        /// </summary>
        public DataDefinitionServiceRenlanix DataDefinitionService { get; set; }
        /// <summary>
        ///   Gets or sets a value indicating whether EnableAutoReadAfterConnection
        /// </summary>
        public bool EnableAutoReadAfterConnection { get; set; }
        /// <summary>
        ///   Gets or sets a value indicating whether EnableAutoReadProtocolVersion
        /// </summary>
        public bool EnableAutoReadProtocolVersion { get; set; }
        /// <summary>
        ///   Gets or sets a value indicating whether EnableAutoReadDeviceValues
        /// </summary>
        public bool EnableAutoReadDeviceValues { get; set; }
        /// <summary>
        ///   Gets or sets a value indicating whether EnableAutoLoadDataDefinition
        /// </summary>
        public bool EnableAutoLoadDataDefinition { get; set; }
        /// <summary>
        ///   Gets or sets a value indicating whether EnableAutoLoadDataDefinitionFile
        /// </summary>
        public bool EnableAutoLoadDataDefinitionFile { get; set; }
        /// <summary>
        ///   Gets or sets a value indicating whether EnableAutoDisconnect
        /// </summary>
        public bool EnableAutoDisconnect { get; set; }
        /// <summary>
        ///   Gets or sets a value indicating whether EnableCheckDeviceFileSystem
        /// </summary>
        public bool EnableCheckDeviceFileSystem { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether EnableExceptions
        /// </summary>
        public bool EnableExceptions
        {
            get
            {
                return _enableExceptions;
            }
            set
            {
                _enableExceptions = value;
                // Forwards the value to an interface that is already attached, so the service and
                // the interface layer report errors the same way.
                if (null != Interface)
                {
                    Interface.EnableInterfaceExceptions = value;
                }
            }
        }

        public bool EnableErrorExceptions { get; set; }
        public bool EnableWarningExceptions { get; set; }

        public bool EnableKeepAlive
        {
            get { return _enableKeepAlive; }
            set
            {
                _enableKeepAlive = value;
                // Any assignment, even of the same value, calls KeepAlive.Update. That adds this
                // service to the keep-alive list when it is connected and drops it otherwise. The
                // call does nothing while the KeepAlive singleton is not valid.
                KeepAlive.Update(this);
            }
        }

        /// <summary>
        /// Ist das Interface-Objekt der verbundenen Datenkommunikation
        /// </summary>
        public IIoInterface Interface { get; set; }
        /// <summary>
        /// Ist das Interface-Objekt der verbundenen Datenkommunikation
        /// </summary>
        public ICommInterface CommInterface { get; set; }

        #region Access via root object

        /// <summary>
        /// Prefers the values of the current device and falls back to the instance's own
        /// DeviceValues. The fallback also applies when the device's DeviceValues is null, so the
        /// result is not null after Init.
        /// </summary>
        public DeviceValues CurrentDeviceValues
                => CurrentDevice?.DeviceValues ?? _deviceValues;

        public bool IsConnectionMonitoringEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsCanceled
        /// </summary>
        public bool IsCanceled
        {
            get => _isCanceling;
            // Writing goes through SetCancelation, which acts only on a real change and then
            // recomputes CurrentState.
            set => SetCancelation(value);
        }

        /// <summary>
        /// Both discovery flags are false unless Interface is the concrete IoInterface type.
        /// </summary>
        public bool CanUseDiscoveryHistory => (Interface as IoInterface)?.CanUseDiscoveryHistory ?? false;
        public bool CanUseDiscoverySave => (Interface as IoInterface)?.CanUseDiscoverySave ?? false;

        #endregion

        public bool IsConnected
        {
            get
            {
                // Reads the connection state of the transport itself, so it needs CommInterface to
                // be set.
                return CommInterface.IsConnected;
            }
        }

        public bool IsDisconnecting
        {
            get
            {
                return CommInterface.IsDisconnecting;
            }
        }

        /// <summary>
        /// True from StartDataBufferTask until the receive loop ends, whether the loop ends through
        /// StopDataBufferTask or after a failed input check.
        /// </summary>
        public bool IsInputReadTaskEnabled
        {
            get
            {
                return _dataBufferEnable;
            }
        }

        /// <summary>
        /// Guards _isBusy. WaitForServiceReadyAsync takes the same lock around its test-and-set.
        /// Monitor locks are re-entrant, so the IsBusy accessors can lock it again inside.
        /// </summary>
        private readonly object _setBusyLock = new object();
        /// <summary>
        /// Gets or sets a value indicating whether IsBusy
        /// </summary>
        public bool IsBusy
        {
            get
            {
                lock (_setBusyLock)
                {
                    return _isBusy;
                }
            }
            set
            {
                lock (_setBusyLock)
                {
                    // Only a real change goes on to raise BusyChanged. Assigning the current value
                    // again raises nothing.
                    if (value == _isBusy)
                    {
                        return;
                    }

                    _isBusy = value;
                }

                // Called after this setter leaves its own lock. When the caller already holds
                // _setBusyLock, as WaitForServiceReadyAsync does, the lock is still held at this
                // point.
                InvokeBusyChanged();
            }
        }

        #region Move
        /// <summary>
        /// Wurde ein Move angefordert?
        /// </summary>
        public bool IsMoveRequested { get; set; }

        #endregion

        /// <summary>
        /// SetGlobalSimulation
        /// </summary>
        public bool IsAnyGlobalSimulationActive
        {
            get
            {
                // True when any of the three global simulation flags is set. Interface_Connected
                // clears all three on each connect.
                return IsPrmGlobalSimulationActive || IsPzdGlobalSimulationActive || IsChnGlobalSimulationActive;
            }
        }

        /// <summary>
        /// SetGlobalSimulation
        /// </summary>
        public bool IsPrmGlobalSimulationActive { get; set; }
        /// <summary>
        /// SetGlobalSimulation
        /// </summary>
        public bool IsPzdGlobalSimulationActive { get; set; }
        /// <summary>
        /// SetGlobalSimulation
        /// </summary>
        public bool IsChnGlobalSimulationActive { get; set; }

        /// <summary>
        /// TriesToSendMax
        /// </summary>
        public int TriesToSendMax { get; set; }

        /// <summary>
        /// Wartezeit um Busy-Device
        /// </summary>
        public int WaitTimeForBusy { get; set; }
        public bool EnableAutoHandleSync { get; set; } = true;

        /// <summary>
        /// Maximale Länge der Datennutzdaten bis zu einem Protokoll
        /// </summary>
        public int ProtocolDataLengthMaximum { get; set; }
        /// <summary>
        /// Delay-Zeit bei einem zu schreibenden Protokoll (in msec)
        /// </summary>
        public int ProtocolWriteFileDelay { get; set; } = CommunicationConfig.WriteFileStreamingDelay;
        /// <summary>
        /// Resume-Delay-Zeit bei einem zu schreibenden Protokoll mit StreamState (in msec)
        /// </summary>
        public int ProtocolWriteFileResumeDelay { get; set; } = CommunicationConfig.WriteFileStreamResumeDelay;
        /// <summary>
        /// Delay-Zeit bei einem zu schreibenden Protokoll (zwischen den einzelnen Sessions, in msec)
        /// </summary>
        public int ProtocolWriteFileSessionDelay { get; set; }
        /// <summary>
        /// Maximale Anzahl an DataObjekten für einen Block
        /// </summary>
        public int MaxNumberOfDataObjectsInBlockRead { get; set; } = 200;

        /// <summary>
        /// Soll die EthernetIp-Modul-Version bei Fehler ignoriert werden.
        /// </summary>
        /// <remarks>
        /// Siehe #13072 [FW] Service - EtherNet/IP 23.03 Schnittstelle verursacht Fehler
        /// </remarks>
        public bool EnableEthernetIpModuleVersionCheck { get; set; } = true;

        /// <summary>
        /// Workaround für die Bug 16250: Falscher PrmName -> beim Poll nicht erlaubter Zugriff auf das Verzeichnis "/config"
        /// </summary>
        public bool EnableWorkaroundProfinetDirectoryAccess { get; set; } = true;

        /// <summary>
        /// Soll der Workaround für das versehentlich gesetzte fehlerhafte Command-Paramerter nach dem Connect benutzt werden
        /// </summary>
        public bool EnableWorkaroundCommandParameterExecuteError { get; set; } = true;

        public int CommandParameterExecutionTimeout { get; set; } = 5000;

        #endregion

        /// <summary>
        /// Modbus TCP and Modbus COM links count as fieldbus through IsModbusConnection.
        /// IsTunnelingEnabled relies on this grouping.
        /// </summary>
        public bool IsFieldbusConnection => IsModbusConnection
                                            || ConnectionType == ConnectionType.Profibus
                                            || ConnectionType == ConnectionType.Profinet
                                            || ConnectionType == ConnectionType.EthernetIp;

        public bool IsModbusConnection => ConnectionType == ConnectionType.ModbusTcp
                                            || ConnectionType == ConnectionType.ModbusCom;
        public bool IsSerialConnection => ConnectionType == ConnectionType.Serial;

        /// <summary>
        /// Gets or sets a value indicating whether IsDeviceOfSGx
        /// </summary>
        public bool IsDeviceOfSGxorMec3
        {
            get
            {
                // Returns false while CurrentDeviceValues is null or its AreValid flag is false,
                // instead of reading an ident code that is not valid.
                if (CurrentDeviceValues == null || !CurrentDeviceValues.AreValid)
                {
                    return false;
                }

                // IdentCode is cast straight to DeviceIdentType. Only the SGx and MEC3 members
                // give true.
                var type = (DeviceIdentType)CurrentDeviceValues.IdentCode;
                return DeviceIdentType.SGx == type || DeviceIdentType.MEC3 == type;
            }
        }

        /// <summary>
        /// Ist ein Alted Device mit ServiceProtokoll V1?
        /// </summary>
        /// <param name="idType"></param>
        /// <returns></returns>
        public bool IsOldDeviceWithServiceProtocolV1(DeviceIdentType idType)
        {
            // Every ident type not matched in the switch is treated as an old device with service
            // protocol V1, including values that lie outside the enum.
            return idType switch
            {
                // Ident codes 1, 102, 2, 16 and 15.
                DeviceIdentType.AC2 => false,
                (DeviceIdentType)102 => false,
                DeviceIdentType.SGx => false,
                DeviceIdentType.MEC3 => false,
                DeviceIdentType.TIGRON => false,
                _ => true,
            };
        }

        /// <summary>
        /// Holds the protocol version as major times 100 plus minor: 205 stands for 02.05 and 199
        /// for 01.99.
        /// </summary>
        public int ProtocolVersionNumber { get; set; }

        public string ProtocolVersion
        {
            get
            {
                // Splits the number into major and minor. For 205, 205 / 100 gives 2 and 205 % 100
                // gives 5, formatted with two digits each as "02.05". The & 0xFF is applied after
                // the modulo and leaves values below 100 unchanged.
                return string.Format($"{ProtocolVersionNumber / 100:D2}.{ProtocolVersionNumber % 100 & 0xFF:D2}");
            }
        }

        /// <summary>
        /// Versions below 2.00 count as old. Several feature checks below treat that range on its
        /// own.
        /// </summary>
        public bool IsOldProtocolVersion { get => ProtocolVersionNumber < 200; }

        public virtual bool IsLocalSimulationOffSupported => false;

        /// <summary>
        /// Supported from version 2.01 on.
        /// </summary>
        public bool IsOptimzedReadDataObjectsSupported { get => ProtocolVersionNumber >= 201; }

        public bool IsFileCrcReadSupported
        {
            get
            {
                if (ProtocolVersionNumber >= 205)
                {
                    return true;
                }
                // From 2.05 on, CRC reading is always supported. At 2.04 it is supported only
                // while tunneling is off, so 204 on a Profinet link with tunneling enabled gives
                // false.
                return (ProtocolVersionNumber >= 204
                        && !IsTunnelingEnabled);
            }
        }

        /// <summary>
        /// Kennt die CDT-SW das WriteBlock-Residual-Difference-Bit?
        /// </summary>
        public bool IsSelectorSwitchErrorSupported { get => ProtocolVersionNumber >= 204; }

        public bool IsTunnelingSupported
        {
            get
            {
                // Modbus links need 2.05 and other links need 2.03, and every version below 2.00
                // counts as supported. For example, 204 gives true on Profinet but false on
                // ModbusTcp.
                return ProtocolVersionNumber >= (IsModbusConnection ? 205 : 203) || ProtocolVersionNumber < 200;
            }
        }

        public bool IsTunnelingEnabled
        {
            get
            {
                // EnableNonStreamFeature forces tunneling on for any link. Otherwise tunneling
                // needs version support and a fieldbus connection, so a USB or serial link without
                // that flag never tunnels.
                return EnableNonStreamFeature || (IsTunnelingSupported && IsFieldbusConnection);
            }
        }

        public bool IsNoFirmwareResetAfterCopyDownload { get => ProtocolVersionNumber >= 207; }

        public bool IsEventlogUpdateServiceAvailable
        {
            // True for old versions and from 2.08 on, so 2.00 to 2.07 are the only versions
            // without the service.
            get => ProtocolVersionNumber < 200 || ProtocolVersionNumber >= 208;
        }

        public bool IsFileReadCancelErrorInV2Fixed => false;

        public bool IsBleLostDataHandled { get => ProtocolVersionNumber >= 210; }

        public bool IsWriteMoveRepetitionEnabled => false;

        /// <summary>
        /// For 2.00 and later, InvokeUnrequestedProtocolReceived resets the keep-alive count on
        /// each unrequested frame. Older versions keep counting through such frames.
        /// </summary>
        public bool IsKeepAliveIgnoredWhileUnrequestProtocols => !IsOldProtocolVersion;

        #region Delegierung Interface

        /// <summary>
        /// Settings, IsDiscoveringDevices, CurrentAdapter and the setting properties below read
        /// Interface directly and need an IIoInterface. Adapters and Devices yield null when the
        /// interface or adapter is missing.
        /// </summary>
        public Settings Settings => Interface.Settings;

        public ICollection<Adapter> Adapters => Interface?.Adapters;

        public ICollection<Alrinia.Common.Service.Renlanix.IO.Device> Devices => CurrentAdapter?.Devices;

        public bool IsDiscoveringDevices => Interface.IsDiscovering;

        public Adapter CurrentAdapter
        {
            get
            {
                return Interface.CurrentAdapter;
            }
            set
            {
                Interface.CurrentAdapter = value;
            }
        }

        public Alrinia.Common.Service.Renlanix.IO.Device CurrentDevice
        {
            // Without an IIoInterface, the device is kept in the CommInterface settings under the
            // key "Device". The setter below writes to the same place, so getting and setting stay
            // paired.
            get { return Interface == null ? CommInterface.Settings.Get("Device").Value as Alrinia.Common.Service.Renlanix.IO.Device : Interface.CurrentDevice; }
            set
            {
                if (Interface == null)
                {
                    CommInterface.Settings.Set("Device", value);
                    return;
                }
                Interface.CurrentDevice = value;
            }
        }

        /// <summary>
        /// Timeout beim Discovery in msec
        /// </summary>
        public int DiscoveryTimeout
        {
            get
            {
                // Stored in the interface's setting object rather than in this service, so the
                // value travels with the interface.
                return Interface.SettingDiscoveryTimeout.Value;
            }
            set
            {
                Interface.SettingDiscoveryTimeout.Value = value;
            }
        }

        /// <summary>
        /// Maximaler Connect-Versuch für Geräte
        /// </summary>
        public int MaxConnectTries
        {
            get
            {
                return Interface.SettingMaxConnectTries.Value;
            }
            set
            {
                Interface.SettingMaxConnectTries.Value = value;
            }
        }

        /// <summary>
        /// Timeout beim Connect
        /// </summary>
        public int ConnectTimeout
        {
            get
            {
                return Interface.SettingConnectTimeout.Value;
            }
            set
            {
                Interface.SettingConnectTimeout.Value = value;
            }
        }
        #endregion

        /// <summary>
        /// Optional text. When it is set, debug lines show Id/IdNum; otherwise they show only
        /// IdNum.
        /// </summary>
        public string Id { get; set; }
        public int IdNum { get; set; }

        /// <summary>
        /// Protocol of the call that is running now. ExecuteService stores each protocol here just
        /// before running its function, and UpdateProtocol falls back to it when no protocol is
        /// passed.
        /// </summary>
        public IServiceProtocol ServiceProtocol { get; set; }

        public object ServiceContext { get; set; }

        public event EventHandler<DataObjectServiceEventArgs> DataObjectValueChanged;
        public event EventHandler<UserLevelEventArgs> UserLevelChanged;
        public event EventHandler<SimulationEvenArgs> GlobalSimulationChanged;
        public event EventHandler<MoveRequestEventArgs> MoveRequestChanged;
        public event EventHandler<CommandCompletedEventArgs> CommandCompleted;
        public event EventHandler<ConnectionEventArgs> CommunicationReady;
        public event EventHandler<ReadFileProgressEventArgs> ReadFileInProgress;
        public event EventHandler<WriteFileProgressEventArgs> WriteFileInProgress;

        public delegate void ServiceEventHandler(object sender, ServiceEventArgs e);
        public event EventHandler PendingProtocolReceived;
        public event EventHandler DeviceNotResponding;

        public int TimerInterval
        {
            get
            {
                return _timerInterval;
            }
        }

        public long TimerCounter
        {
            get
            {
                return _timerCounter;
            }
        }

        /// <summary>
        ///   Gets or sets UserInfoManager
        /// </summary>
        public DataObjectAboManager DataObjectAboManager { get; set; }

        /// <summary>
        /// Soll der Empfang von Telegrammen mit UserLevel-Änderung ignoriert werden?
        /// </summary>
        public bool IgnoreUserLevelChangedEvent { get; set; }

        public bool IsInputFrameAvailable
        {
            get
            {
                // True while at least one received frame waits to be taken by ReadProtocolAsync.
                return FrameBuffer?.Count > 0;
            }
        }

        /// <summary>
        /// Soll das Nicht-Echtzeit-Verhalten, das in SF33-Failsafe-Versionen über DeviceType-Tunneling-Option aktiviert wird, verwendet werden?
        /// </summary>
        public bool EnableNonStreamFeature { get; set; }

        /// <summary>
        /// Der aktuelle Userlevel (mit Zugriff auf GUI)
        /// </summary>
        public byte UserLevel
        {
            get
            {
                return _userLevel;
            }
            set
            {
                // Compares with the current value so only a real change raises the event.
                // InvokeUserLevelChanged then drops the event for values outside 1 to 8, although
                // the new value has already been stored.
                if (value != UserLevel)
                {
                    _userLevel = value;
                    InvokeUserLevelChanged(new UserLevelEventArgs { UserLevel = _userLevel });
                }
            }
        }

        #region Cancellation

        public bool IsCancellationRequested()
        {
            // Reports the instance-wide flag. It stays true until something assigns IsCanceled =
            // false, as FinishProtocol does when doFinal is true.
            return IsCanceled;
        }

        public bool IsCancellationRequested(CancellationToken? cancellationToken)
        {
            // A null token falls back to the flag alone.
            if (cancellationToken != null)
            {
                return IsCancellationRequested((CancellationToken)cancellationToken);
            }
            return IsCancellationRequested();
        }

        public bool IsCancellationRequested(CancellationToken cancellationToken)
        {
            // A cancelled token is latched into IsCanceled. Later calls without the token then
            // still report cancellation until the flag is cleared.
            if (!_isCanceling && cancellationToken.IsCancellationRequested)
            {
                IsCanceled = true;
            }
            return IsCancellationRequested();
        }
        #endregion

        [Obsolete("Soll durch 'DeviceValues' ersetzt werden")]
        public IDeviceInfo DeviceInfo { get; set; }

        #region Initialization

        /// <summary>
        /// Initialisierung ist nur in MobileApp notwndig
        /// Bessere Löung: Trennen von Services und Interfaces beim Start und nicht bei jedem verbinden wie in der Desktop-Version
        /// </summary>
        [Obsolete("Nur noch in MobielApp verwendet. Abtimmen mit CDT2-Initialisierung")]
        public bool InitCancelled { get; protected set; }
        /// <summary>
        /// Wurde die Initialisierung des Device erflogreich beendet?
        /// </summary>
        [Obsolete("Nur noch in MobielApp verwendet. Abtimmen mit CDT2-Initialisierung")]
        public bool IsInitialized { get; protected set; }

        /// <summary>
        /// Stoppt die Messung der Datenübertragungsraten
        /// </summary>
        public virtual void StopDataTransferRateInfo()
        {
            // Clearing DataTransferRateInfo ends the measurement. When none is active, nothing
            // needs to be stopped.
            if (CommInterface?.DataTransferRateInfo == null)
            {
                return;
            }
            CommInterface.DataTransferRateInfo = null;
        }

        public event EventHandler InitializationCompleted;
        public event EventHandler<InitializationProgressEventArgs> InitializationProgressChanged;
        public event EventHandler<ServiceEventArgs> CurrentStateChanged;
        public event EventHandler BusyChanged;
        public event EventHandler<ServiceStateEventArgs> ConnectionChanged;
        public event EventHandler<ServiceEventArgs> ServiceFinished;
        public event EventHandler<ServiceEventArgs> UnrequestedProtocolReceived;
        public event EventHandler<ServiceEventArgs> ServiceExceptionAnnounced;
        public event EventHandler<ReadDataObjectsEventArgs> ReadDataObjectsInProgress;
        public event EventHandler<DiscoveringDeviceEventArgs> DiscoveringDevice;
        public event System.EventHandler<ReadDirectoryInfoEventArgs> ReadDirectoryInfoEvent;
        public event EventHandler<DeviceFoundEventArgs> DeviceFound;
        public event EventHandler<DeviceFoundEventArgs> DiscoveryStopped;

        /// <summary>
        /// Stellt die Methode dar, die zur Behandlung des <see cref="E:Alrinia.Common.Service.Renlanix.Services.Device.IoService.ServiceExceptionAnnounced" />-Ereignisses verwendet wird.
        /// </summary>
        /// <param name="message"></param>
        protected virtual void InvokeServiceException(string message, IServiceProtocol protocol = null)
        {
            // Raised directly on the calling thread, not through EventInvoker. ThrowFinal uses it
            // to announce an error before deciding whether to throw.
            ServiceExceptionAnnounced?.Invoke(this, new ServiceEventArgs { Error = true, Message = message, Protocol = protocol });
        }

        /// <summary>
        /// Stellt eine Methode dar, die zum Auslösen des <see cref="E:Alrinia.Common.Service.Renlanix.Services.Device.IoService.InitializationCompleted"/> Ereignisses verwendet wird
        /// </summary>
        protected virtual void InvokeInitializationCompleted()
        {
            InitializationCompleted?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void InvokeInitializationProgressChanged(InitializationProgressEventArgs args)
        {
            InitializationProgressChanged?.Invoke(this, args);
        }
        #endregion

        #region EventInvoke

        protected void InvokeConnectionChanged(ServiceStateEventArgs args)
        {
            // The null check avoids scheduling work on EventInvoker when nobody listens. The ?.
            // inside the action covers a handler that was removed before the queued action runs.
            // The other event helpers below follow the same pattern.
            if (ConnectionChanged == null)
            {
                return;
            }
            EventInvoker.Invoke2(() =>
            {
                ConnectionChanged?.Invoke(this, args);
            }, false);
        }

        protected void InvokeBusyChanged()
        {
            if (BusyChanged == null)
            {
                return;
            }
            EventInvoker.Invoke2(() =>
            {
                BusyChanged?.Invoke(this, EventArgs.Empty);
            }, false);
        }

        protected void InvokeProgressChanged(InitializationProgressEventArgs obj)
        {
            // Unlike the other helpers, this one schedules even when no handler is attached;
            // InvokeInitializationProgressChanged then does the null check.
            EventInvoker.Invoke2(() =>
            {
                InvokeInitializationProgressChanged(obj);
            }, false);
        }
        public event EventHandler Stopped;

        protected virtual void InvokeStopped()
        {
            if (Stopped == null)
            {
                return;
            }

            // Uses EventInvoker.Invoke rather than Invoke2, as InvokeStarted does; the other event
            // helpers here use Invoke2 with false.
            EventInvoker.Invoke(() =>
            {
                Stopped?.Invoke(this, EventArgs.Empty);
            });
        }

        public event EventHandler Started;

        protected virtual void InvokeStarted()
        {
            if (Started == null)
            {
                return;
            }

            EventInvoker.Invoke(() =>
            {
                Started?.Invoke(this, EventArgs.Empty);
            });
        }

        protected virtual void InvokeDiscoveryStopped(DeviceFoundEventArgs deviceFoundEventArgs)
        {
            if (DiscoveryStopped == null)
            {
                return;
            }

            EventInvoker.Invoke2(() =>
            {
                DiscoveryStopped?.Invoke(this, deviceFoundEventArgs);
            }, false);
        }

        protected virtual void InvokeDiscoveringDevice(DiscoveringDeviceEventArgs discoveringDeviceEventArgs)
        {
            if (DiscoveringDevice == null)
            {
                return;
            }

            EventInvoker.Invoke2(() =>
            {
                DiscoveringDevice?.Invoke(this, discoveringDeviceEventArgs);
            }, false);
        }

        public virtual void InvokeReadDirectoryInfo(AppResponseGetFolderListining dirResponse)
        {
            if (ReadDirectoryInfoEvent == null)
            {
                return;
            }

            // The args wrap the directory response as DirInfo and are built before scheduling, so
            // handlers receive the response object that was passed in.
            var directoryInfoEventArgs = new ReadDirectoryInfoEventArgs
            {
                DirInfo = dirResponse
            };
            EventInvoker.Invoke2(() =>
            {
                ReadDirectoryInfoEvent?.Invoke(this, directoryInfoEventArgs);
            }, false);
        }

        public void InvokeUserLevelChanged(UserLevelEventArgs e)
        {
            // With IgnoreUserLevelChangedEvent set, neither the event nor the UserInfoManager
            // update happens.
            if (IgnoreUserLevelChangedEvent)
            {
                return;
            }

            DebugWriteLine($"UserLevel change (userlevel = {e.UserLevel})");
            // Only levels 1 to 8 pass. A level of 0 or 9, for example, is logged and dropped, and
            // UserInfoManager is not updated either.
            if (e.UserLevel < 1 || e.UserLevel > 8)
            {
                DebugWriteLine("Error: Userlevel is invalid - No Event fired!");
                return;
            }
            if (UserLevelChanged != null)
            {
                EventInvoker.Invoke2(() =>
                {
                    UserLevelChanged?.Invoke(this, e);
                }, false);
            }

            // Runs even without any UserLevelChanged handler, so the user info manager follows the
            // device level. A null manager is skipped by the ?. operator.
            EventInvoker.Invoke2(() => UserInfoManager?.UpdateUserLevel(e.UserLevel), false);
        }

        public void InvokeGlobalSimulationChanged(SimulationEvenArgs e)
        {
            DebugWriteLine($"Global Simulation Changed ({e.DataObjectType} = {e.IsEnabled})");
            if (GlobalSimulationChanged != null)
            {
                EventInvoker.Invoke2(() =>
                {
                    GlobalSimulationChanged?.Invoke(this, e);
                }, false);
            }
        }

        public void InvokeMoveRequestChanged(MoveRequestEventArgs e)
        {
            DebugWriteLine($"Move Request Changed ({e.IsRequested})");
            if (MoveRequestChanged != null)
            {
                EventInvoker.Invoke2(() =>
                {
                    MoveRequestChanged?.Invoke(this, e);
                }, false);
            }
        }

        /// <summary>
        /// Stellt die Methode dar, die zur Behandlung des <see cref="E:Alrinia.Common.Service.Renlanix.Services.Device.IoService.DataObjectValueChanged" />-Ereignisses verwendet wird
        /// </summary>
        protected virtual void InvokeDataObjectReadCompleted(DataObjectServiceEventArgs e)
        {
            if (DataObjectValueChanged == null)
            {
                return;
            }

            EventInvoker.Invoke2(() =>
            {
                DataObjectValueChanged?.Invoke(this, e);
            }, false);
        }

        /// <summary>
        /// Returns true only when a handler exists. HandleProtocolError uses that result to let the
        /// handler deal with a read, write or timeout error instead of an exception.
        /// </summary>
        protected virtual bool InvokeDeviceNotResponding()
        {
            if (null == DeviceNotResponding)
            {
                return false;
            }

            DebugWriteLine("-> Invoke DeviceNotResponding");
            EventInvoker.Invoke2(() =>
            {
                DeviceNotResponding?.Invoke(this, EventArgs.Empty);
            }, false);
            return true;
        }

        protected virtual void InvokeCommunicationReady(ConnectionEventArgs connectionEventArgs)
        {
            CommunicationReady?.Invoke(this, connectionEventArgs);
        }

        protected virtual void InvokeCommandCompleted(CommandCompletedEventArgs e)
        {
            if (CommandCompleted == null)
            {
                return;
            }

            EventInvoker.Invoke2(() =>
            {
                CommandCompleted?.Invoke(this, e);
            }, false);
        }

        protected virtual void InvokeDeviceFound(DeviceFoundEventArgs deviceFoundEventArgs)
        {
            if (DeviceFound == null)
            {
                return;
            }

            EventInvoker.Invoke2(() =>
            {
                DeviceFound?.Invoke(this, deviceFoundEventArgs);
            }, false);
        }

        public virtual void InvokeReadFileInProgress(ReadFileProgressEventArgs evtArgs)
        {
            if (ReadFileInProgress == null)
            {
                return;
            }

            EventInvoker.Invoke2(() =>
            {
                ReadFileInProgress?.Invoke(this, evtArgs);
            }, false);
        }

        public virtual void InvokeWriteFileInProgress(WriteFileProgressEventArgs e)
        {
            if (WriteFileInProgress == null)
            {
                return;
            }

            EventInvoker.Invoke2(() =>
            {
                WriteFileInProgress?.Invoke(this, e);
            }, false);
        }

        /// <summary>
        /// Anoznymer Rx-Empfang (die aufrufende Service-Methode, die ein Anfrage-Protokoll verschickt hat, ist nicht mehr bekannt):
        /// Die erzeugte Anwendung muss entscheiden, wie dieser behandelt wird
        /// </summary>
        public virtual void InvokePendingProtocolReceived()
        {
            if (PendingProtocolReceived == null)
            {
                return;
            }

            EventInvoker.Invoke2(() =>
            {
                PendingProtocolReceived?.Invoke(this, EventArgs.Empty);
            }, false);
        }

        public virtual void InvokeKeepAliveProtocol()
        {
            // Fire-and-forget: the read of the extended diagnostic status parameter runs on the
            // thread pool, and the caller does not wait for it. An error response starts a
            // disconnect, and exceptions are only logged.
            Task.Run(async () =>
            {
                try
                {
                    var resp = await ReadDataObjectAsync((int)ParameterId.StatusBitForTheExtendedDiagnostic,
                        DataObjectType.Parameter);
                    if (resp.Error)
                    {
                        await DisconnectDeviceAsync();
                    }
                }
                catch (Exception exc)
                {
                    DebugWriteLine($"KeepAlive Event Error: {exc.Message}");
                }
            });
        }

        public virtual void InvokeDisconnectDevice()
        {
            // The disconnect runs through EventInvoker. Exceptions from it are caught and logged,
            // so they never reach the caller.
            EventInvoker.Invoke2(async () =>
            {
                try
                {
                    await DisconnectDeviceAsync();
                }
                catch (Exception exc)
                {
                    DebugWriteLine($"Disconnect Error: {exc.Message}");
                }
            }, false);
        }

        public virtual void InvokeDisconnectEvent()
        {
            // Runs Interface_Disconnected through EventInvoker with empty event args, as if the
            // interface itself had reported the disconnect.
            EventInvoker.Invoke2(async () =>
            {
                Interface_Disconnected(this, new DeviceEventArgs());
            }, false);
        }

        #endregion EventInvoke

        /// <summary>
        /// Chains to the three-argument constructor with no interface, no user info manager and no
        /// timer factory. Without a factory, Init creates no KeepAlive singleton.
        /// </summary>
        public IoService() : this(null)
        {
        }

        public IoService(IIoInterface iio) : this(iio, null, null)
        {
        }
        
        public IoService(
            IIoInterface iio,
            IUserInfoManager userInfoManager,
            IDeviceTimerFactory deviceTimerFactory)
        {
            // The interface is cast to ICommInterface here. Init also keeps it as IIoInterface
            // when it implements that interface.
            Init((ICommInterface)iio, userInfoManager, deviceTimerFactory);
        }

        protected void Init(ICommInterface iio, IUserInfoManager userInfoManager, IDeviceTimerFactory deviceTimerFactory)
        {
            // Each instance takes the next number from the static counter, so the third service
            // constructed gets IdNum 3.
            IdNum = _idCounter = ++_idCounter;
            // Defaults set here: a 10000 ms wait for a busy device, all EnableAuto... flags on
            // except loading the data definition file and auto-disconnect, a protocol data length
            // limit of 500, and 3 send tries.
            WaitTimeForBusy = 10000;
            IsConnectionMonitoringEnabled = true;
            EnableAutoReadAfterConnection = true;
            EnableAutoReadProtocolVersion = true;
            EnableAutoReadDeviceValues = true;
            EnableAutoLoadDataDefinition = true;
            EnableAutoLoadDataDefinitionFile = false;
            EnableAutoDisconnect = false;
            EnableCheckDeviceFileSystem = true;
            ProtocolDataLengthMaximum = 500;
            TriesToSendMax = 3;
            // Interface is still null at this point, so this assignment does not reach the
            // interface's own exception flag.
            EnableExceptions = true;
            EnableErrorExceptions = true;
            EnableWarningExceptions = false;
            // EventInvoker must exist before IsBusy and EnableKeepAlive are assigned below,
            // because those paths can raise events through it.
            EventInvoker = new EventInvoker();

            // The executor is started with the instance's token. Dispose later cancels this token
            // and waits on the executor.
            _asyncServiceExecutor.Run(_cancellationTokenSource.Token);
            IsBusy = false;

            if (iio != null)
            {
                Interface = iio as IIoInterface;
                CommInterface = iio;
            }

            if (CommInterface != null)
            {
                // Each handler is removed before it is added, so running Init again on the same
                // interface does not subscribe it twice.
                CommInterface.InputDataReceived -= Interface_InputDataReceived;
                CommInterface.InputDataReceived += Interface_InputDataReceived;
                CommInterface.Connected -= Interface_Connected;
                CommInterface.Connected += Interface_Connected;
                CommInterface.Disconnected -= Interface_Disconnected;
                CommInterface.Disconnected += Interface_Disconnected;
                CommInterface.Connecting -= Interface_Connecting;
                CommInterface.Connecting += Interface_Connecting;
                // Disconnecting is routed to Interface_Connecting as well. That handler only
                // recomputes CurrentState, which serves both transitions.
                CommInterface.Disconnecting -= Interface_Connecting;
                CommInterface.Disconnecting += Interface_Connecting;
                if (Interface != null)
                {
                    // Gives the interface this service's number, the same IdNum that appears in
                    // the IoLogger entries.
                    Interface.ServiceId = IdNum;
                    Interface.DiscoveringDeviceSync -= Interface_DiscoveringDeviceSync;
                    Interface.DiscoveringDeviceSync += Interface_DiscoveringDeviceSync;
                }
            }
            if (deviceTimerFactory != null)
            {
                DeviceTimerFactory = deviceTimerFactory;
                // Only the first factory ever passed creates the process-wide KeepAlive singleton;
                // KeepAlive.Create ignores later ones.
                KeepAlive.Create(deviceTimerFactory);
            }

            UserInfoManager = userInfoManager;
            // Evaluated after Interface is set, because ConnectionType reads it. A ModbusCom link
            // reads at most 20 data objects per block instead of 200.
            if (ConnectionType == ConnectionType.ModbusCom)
            {
                MaxNumberOfDataObjectsInBlockRead = 20;
            }
            if (Interface != null)
            {
                Interface.EnableExtendedDebug = EnableExtendedDebug;
            }

            _deviceValues = new DeviceValues();

            DataObjectAboManager = new DataObjectAboManager();
            // Turning keep-alive on calls KeepAlive.Update. The service joins the keep-alive list
            // only once its interface reports a connection.
            EnableKeepAlive = true;
            // Derives the initial CurrentState from the interface, for example Disconnected for a
            // supported interface that is not connected.
            SetCurrentState();
            if (AllServices == null)
            {
                AllServices = new List<IoService>();
            }

            // Registered so DisposeAll can reach it and so the KeepAlive singleton lives until the
            // last service is disposed.
            AllServices.Add(this);

            LogInfo($"Workaround for CommandParameter = {EnableWorkaroundCommandParameterExecuteError}");
        }

        protected void DeInit()
        {
            // Removes the connection handlers that Init added but leaves DiscoveringDeviceSync
            // attached. Interface_Disconnected calls this only when IsMobileApp is set.
            DebugWriteLine($"DeInitialisiserung ({(IsMobileApp ? "MobileApp" : "Desktop nicht erlaubt!")})");
            CommInterface.InputDataReceived -= Interface_InputDataReceived;
            CommInterface.Connected -= Interface_Connected;
            CommInterface.Disconnected -= Interface_Disconnected;
            CommInterface.Connecting -= Interface_Connecting;
            CommInterface.Disconnecting -= Interface_Connecting;
        }

        /// <summary>
        /// Forwards every discovery step as DiscoveringDevice. Afterwards, a DeviceFound event
        /// follows only for a device whose status is Discovered.
        /// </summary>
        protected virtual void Interface_DiscoveringDeviceSync(object sender, DiscoveringDeviceEventArgs e)
        {
            // Enqueu DiscoveringDevice Events
            InvokeDiscoveringDevice(e);

            // Invoke DeviceFound Event
            if (e.Device == null || e.Device.DiscoveringStatus != EDiscoveringStatus.Discovered)
            {
                return;
            }

            var evt = new DeviceFoundEventArgs(e.Device);
            InvokeDeviceFound(evt);
        }

        protected void Interface_Connected(object sender, DeviceEventArgs e)
        {
            // Resets per-connection state before the subscription loop and receive task start: the
            // finishing guard, monitoring, user level 1 (without an event) and all global
            // simulation flags.
            _isFinishing = false;
            IsConnectionMonitoringEnabled = true;
            _userLevel = 1;
            IsPrmGlobalSimulationActive = IsPzdGlobalSimulationActive = IsChnGlobalSimulationActive = false;
            ExecutionAboLoop(true);
            // Runs on every connect. StartDataBufferTask returns early when its loop is already
            // running.
            StartDataBufferTask();
            SetCurrentState();
            // Adds the now-connected service to the keep-alive list and starts the shared timer.
            KeepAlive.Update(this);
        }

        /// <summary>
        /// Eventhandler MessageReceivedEvent
        /// </summary>
        private void Interface_Disconnected(object sender, DeviceEventArgs e)
        {
            DebugWriteLine($"=> Interface_Disconnected, IsConnected = {IsConnected}, CurrentState = {CurrentState}, isFinishing = {_isFinishing}");
            if (CommInterface != null)
            {
                // Both handlers are detached on the first call, so later Disconnected events from
                // this interface do not arrive here until Init subscribes them again.
                CommInterface.Disconnected -= Interface_Disconnected;
                CommInterface.Disconnecting -= Interface_Connecting;
            }
            if (CurrentState == ServiceState.Disconnected && _isFinishing)
            {
                // Die Disconnect-Event kann bei einigen Schnittstellen mehrmalig ausgelöst werden
                return;
            }
            // Set before the clean-up, so an event arriving again is treated as a repeat once the
            // state reads Disconnected.
            _isFinishing = true;

            ExecutionAboLoop(false);

            // Queued service calls are discarded through the executor before the receive task
            // stops.
            CancelAllPendingOperations();
            StopDataBufferTask();
            if (IsMobileApp)
            {
                DeInit();
            }
            SetCurrentState();
            KeepAlive.Update(this);
        }

        private void CancelAllPendingOperations()
        {
            DebugWriteLine("Cancel all pending operations");
            _asyncServiceExecutor.Clear();
        }

        /// <summary>
        /// Eventhandler SendingMessageEvent
        /// </summary>
        private void Interface_Connecting(object sender, EventArgs e)
        {
            SetCurrentState();
        }

        /// <summary>
        /// Neue Daten sind da
        /// </summary>
        private void Interface_InputDataReceived(object sender, EventArgs e)
        {
            // Only signals the receive loop. The input is examined on that loop's thread, not on
            // the interface's event thread.
            CheckDataBuffer();
        }

        /// <summary>
        /// Log data as human readable value
        /// </summary>
        protected virtual void LogProtocol(byte[] array, bool forResponse, IServiceProtocol iprotocol = null)
        {
        }

        #region Protocol-Handling

        /// <summary>
        /// Verschicken des Anfragen-Protokolls
        /// </summary>
        /// <param name="protocol"></param>
        /// <returns></returns>
        protected async Task<bool> WriteProtocolAsync(IServiceProtocol protocol)
        {
            // The request is logged and timestamped before sending, and ResponseData is cleared so
            // an older reply cannot stand in for the new one.
            LogProtocol(protocol.RequestData, false, protocol);
            bool ok = true;
            protocol.RequestTime = DateTime.Now;
            protocol.ResponseData = null;
            await Task.Run(async () =>
            {
                try
                {
                    // A positive RequestWriteDelay sends the request one byte at a time, waiting
                    // that many milliseconds before each byte. Otherwise the whole request goes
                    // out in one write.
                    if (protocol.RequestWriteDelay > 0)
                    {
                        // Einzel-Zeichen-Senden (für Test)
                        for (var i = 0; i < protocol.RequestData.Length; i++)
                        {
                            await Task.Delay(protocol.RequestWriteDelay);
                            // Before each byte of value 13 (ASCII carriage return), the input
                            // stream is cleared, so input gathered during the slow send is
                            // discarded ahead of the reply.
                            if (protocol.RequestData[i] == 13)
                            {
                                CommInterface.ClearInputStream();
                            }
                            await CommInterface.WriteAsync(new RawData { Data = new [] { protocol.RequestData[i] }, Size = 1 });
                            // Each write resets this service's keep-alive count, so an active link
                            // is not probed.
                            KeepAlive.Reset(this);
                        }
                    }
                    else
                    {
                        await CommInterface.WriteAsync(new RawData
                        {
                            Data = protocol.RequestData,
                            Size = protocol.RequestData.Length
                        });
                        KeepAlive.Reset(this);
                    }

                } catch (Exception e)
                {
                    DebugWriteLine($"Exception (WriteProtocolAsync): {e.Message}");
                    // The failure is recorded on the protocol as WriteError and reported through
                    // the false result, not thrown.
                    protocol.AddError(ServiceError.WriteError, e.Message);
                    ok = false;
                }
            }).ConfigureAwait(false); // Wichtig: ConfigureAwait(false) wegen Vermeidung Deadlocks
            return ok;
        }

        /// <summary>
        /// Empfang des Antwort-Protokolls
        /// </summary>
        /// <param name="protocol"></param>
        /// <returns></returns>
        protected async Task<bool> ReadProtocolAsync(IServiceProtocol protocol)
        {
            // A protocol that has already failed, for example in WriteProtocolAsync, is not read
            // at all.
            if (protocol.HasError)
            {
                return false;
            }
            var ok = true;

            protocol.ResponseData = null;

            if (protocol.ResponseData == null)
            {
                try
                {
                    var delay = 10;
                    // The timeout in milliseconds comes from the protocol or else from the
                    // interface setting and is polled in 10 ms steps: 1000 ms gives 100 checks of
                    // FrameBuffer.
                    var timeout = protocol.ResponseReadTimeout > 0 ? protocol.ResponseReadTimeout : CommInterface.SettingReadTimeout.Value;
                    var cnt = timeout / delay;
                    while (cnt > 0 && FrameBuffer.Count == 0)
                    {
                        // A lost link during the wait throws. The catch below turns that into a
                        // ReadError instead of waiting out the full timeout.
                        if (!IsConnected || !CurrentDevice.IsConnected)
                        {
                            throw new InvalidOperationException("Device is not connected");
                        }
                        await Task.Delay(delay);
                        cnt--;

                        if (cnt == 0)
                        {
                            if (((DataObject)protocol.DataObject)?.ID == DataObjectHelper.GetIdentifier(ParameterId.StatusBitForTheExtendedDiagnostic))
                            {
                                var intervallDuration = (DateTime.Now - LastUnrequestedProtocolTime).Milliseconds;
                                DebugWriteLine("*** KeepAlive Timeout ***");
                            }
                        }
                    }

                    // Exactly one frame is taken per call. Further frames stay queued for the next
                    // read.
                    ok = !FrameBuffer.IsEmpty;
                    if (ok)
                    {
                        ok = FrameBuffer.TryDequeue(out var data);
                        if (ok)
                        {
                            protocol.ResponseData = data;
                        }
                    }

                    if (!ok)
                    {
                        // Protokoll holen
                        (CommInterface).ClearInputStream();
                        // On timeout the rest of the input stream is discarded, and the protocol
                        // gets TimeoutOccured as its error plus a ReadError entry.
                        // HandleProtocolError treats either value as a device that does not
                        // respond.
                        protocol.Error = ServiceError.TimeoutOccured;
                        protocol.AddError(ServiceError.ReadError, "ReadProtocol-Fehler: Timeout");
                    }

                    // Reached after a reply and after a timeout alike, so both count as activity
                    // for the keep-alive count.
                    KeepAlive.Reset(this);
                    protocol.ResponseTime = DateTime.Now;
                }
                catch (Exception e)
                {
                    DebugWriteLine($"Exception (ReadProtocolAsync): {e.Message}");
                    protocol.AddError(ServiceError.ReadError, e.Message);
                    ok = false;
                }
            }
            return ok;
        }
        #endregion

        #region ServiceProtocol for version handling

        /// <summary>
        /// Rückgabe ob ein Wiederholungsversand stattfinden soll (in Abhängigkeit von der Version)
        /// </summary>
        /// <param name="protocol"></param>
        protected virtual bool ConfirmRetryProtocol(IServiceProtocol protocol, int sendCount)
        {
            // In this class a retry is always allowed; sendCount is not consulted.
            return true;
        }

        /// <summary>
        /// Je nach Telegramm-Type muss die Anzahl der zu lessenden Zeichen ermittelt werden
        /// </summary>
        /// <returns></returns>
        protected virtual int GetResponseReadCount(ICollection<byte> telegram)
        {
            // Returns 0 for every telegram in this class.
            return 0;
        }
        #endregion

        #region Data handling
        /// <summary>
        /// Prüft, ob Eingabedaten in den (Daten-)Puffer angekommen sind (Blockierendes TimeOut)
        /// </summary>
        /// <exception cref="TimeoutException"/>
        protected virtual async Task CheckInputDataAsync()
        {
            // Only discards whatever is waiting in the input stream and never enqueues frames into
            // FrameBuffer. The receive loop calls it on each wake-up.
            DebugWriteLine("#> CheckInputDataAsync: Input Daten werden gelöscht!");
            (CommInterface).ClearInputStream();
            await Task.Delay(1);
        }

        /// <summary>
        /// Queue through which ExecuteService runs service calls. CancelAllPendingOperations clears
        /// it, and Dispose waits on it.
        /// </summary>
        private readonly AsyncServiceExecutor _asyncServiceExecutor = new AsyncServiceExecutor();
        /// <summary>
        /// Token passed to the executor in Init and cancelled in Dispose.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Empty hook. FinishProtocol calls it after the busy and cancel flags have been reset and
        /// before any events are raised.
        /// </summary>
        protected virtual void FinishService(IServiceProtocol protocol)
        {
        }

        /// <summary>
        /// ID und Type des DataObject prüfen und ggf. anpassen
        /// </summary>
        /// <param name="dataObjectId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        protected bool AdjustDataObjectIdAndType(ref string dataObjectId, ref DataObjectType type)
        {
            // An empty id is rejected with false, and neither argument changes.
            if (string.IsNullOrEmpty(dataObjectId))
            {
                return false;
            }

            // An id with an underscore, such as "PRM_1234", is taken as a full identifier and the
            // type is read from it; the id text stays as it is.
            if (dataObjectId.Contains("_"))
            {
                type = DataObjectHelper.GetDataObjectType(dataObjectId);
            }
            else if (type != DataObjectType.Invalid)
            {
                // A plain number with a known type becomes a full identifier. Text that does not
                // parse becomes id 0 through TryParse.
                int.TryParse(dataObjectId, out int id);
                dataObjectId = DataObjectHelper.GetIdentifier(type, id);
            }
            // Also returns true when the id has no underscore and the type is Invalid; in that
            // case both values stay unchanged.
            return true;
        }

        public virtual DataObjectRenlanix GetDataObject(
            string dataObjectId, 
            DataObjectType type = DataObjectType.Invalid,
            ServiceProtocol protocol = null)
        {
            DataObjectRenlanix dataObject = null;
            // Returns null while no data definition is loaded, so callers must handle a missing
            // object.
            if (DataDefinitionService == null || !DataDefinitionService.IsLoaded)
            {
                return null;
            }

            if (type == DataObjectType.Invalid &&
                string.IsNullOrEmpty(dataObjectId))
            {
                return null;
            }

            try
            {
                // The adjusted identifier is looked up in the Renlanix repository. Any exception
                // from the adjustment or the lookup ends in a null result.
                AdjustDataObjectIdAndType(ref dataObjectId, ref type);
                dataObject = DataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(dataObjectId);
            }
            catch (Exception)
            {
            }
            return dataObject;
        }

        /// <summary>
        /// Gets all DataObjects. Returns an empty list when no data-definition is available.
        /// </summary>
        /// <param name="objType"></param>
        /// <returns></returns>
        public virtual IList<DataObject> GetDataObjects(DataObjectType objType)
        {
            // Returns an empty list, not null, when nothing can be looked up or the type is
            // Invalid.
            if (DataDefinitionService == null || !DataDefinitionService.IsLoaded || objType == DataObjectType.Invalid)
            {
                return new List<DataObject>();
            }

            return DataDefinitionService.DataObjectRepository.GetAll(objType);
        }
        #endregion

        #region Invoke-Methods

        protected void InvokeServiceProtocolFinished(IServiceProtocol protocol)
        {
            // Bei internen abonnierten Protokollen eine eigenes UnrequestedProtocolReceived auslösen
            if (protocol.IsUnrequested)
            {
                // Unrequested protocols raise UnrequestedProtocolReceived and then
                // DataObjectValueChanged. Requested ones raise only ServiceFinished.
                InvokeUnrequestedProtocolReceived(protocol);
                InvokeDataObjectValueChanged(protocol);
            }
            else
            {
                InvokeServiceFinished(protocol);
            }
        }

        public virtual void InvokeServiceFinished(IServiceProtocol protocol)
        {
            var msg = $"> Invoke ServiceFinished (ID = {protocol.Id})";
            if (ServiceFinished == null)
            {
                msg += ": (Kein Event-Handler zum Aufrufen)";
            }

            msg += protocol.ResponseMessage;

            if (ServiceFinished != null)
            {
                // The event args, including Error taken from protocol.HasError, are built when the
                // queued action runs, not when it is scheduled.
                EventInvoker.Invoke2(() =>
                {
                    ServiceFinished?.Invoke(this, new ServiceEventArgs { Protocol = protocol, Error = protocol.HasError });
                }, false);
            }
        }

        public virtual void InvokeUnrequestedProtocolReceived(IServiceProtocol protocol, [CallerFilePath] string callerPath = "" ,[CallerMemberName] string callerMethod = "")
        {
            // Resetting here makes unrequested traffic count as link activity, so no probe is sent
            // while the device keeps reporting.
            if (IsKeepAliveIgnoredWhileUnrequestProtocols)
            {
                // KeepAlive bei auftretenden Rx-Events zurücksetzen
                KeepAlive.Reset(this);
            }

            // Without a data object the frame is only marked with a warning, unless it already
            // carries an error or warning, and no event is raised.
            if (protocol.DataObject == null)
            {
                if (!protocol.HasError && !protocol.HasWarning)
                {
                    protocol.Error = ServiceError.Warning;
                    protocol.ErrorMessage = $"Unrequested Protocol ignored: No DataObject defined ({protocol.DataObjectType}-{protocol.DataObjectId})";
                }

                return;
            }

            // Recorded in DataObjectAboManager by identifier before any event is raised.
            DataObjectAboManager.AddUnreqestedResponse(protocol.DataObject.ID);
            // The function block change indication parameter drives IsMoveRequested. A response
            // value of "1" sets it, and any other or missing value clears it; MoveRequestChanged
            // is raised in both cases.
            if ((protocol.DataObject != null)
                && protocol.DataObject.DataObjectType == DataObjectType.Parameter
                && protocol.DataObject.ObjectIdNumber == unchecked((uint) ParameterId.FunctionBlockChangeIndicationBit))
            {
                IsMoveRequested = protocol.ResponseValue?.Equals("1") ?? false;
                InvokeMoveRequestChanged(new MoveRequestEventArgs(IsMoveRequested));
            }

            var dobMsg = protocol.DataObject != null
                ? $" ({protocol.DataObject.ID} = {protocol.DataObject.ValueAbstract.GetValueAsString()} (ResponseValue = {protocol.ResponseValue}))"
                : "";
            var msg = $"> Invoke UnrequestedServiceProtocolReceived{dobMsg}";
            if (UnrequestedProtocolReceived == null)
            {
                msg += ": (Kein Event-Handler zum Aufrufen)";
            }

            msg += protocol.ResponseMessage;

            if (UnrequestedProtocolReceived != null)
            {
                EventInvoker.Invoke2(() =>
                {
                    // Checked when the queued action runs, not when it was scheduled, so frames
                    // that arrive just before a disconnect are dropped.
                    if (IsDisconnecting || !IsConnected)
                    {
                        return;
                    }

                    // An empty response value is filled from the data object's current value. If
                    // that is empty too, link, device and caller details are appended to
                    // ResponseMessage below.
                    if (string.IsNullOrEmpty(protocol.ResponseValue))
                    {
                        protocol.ResponseValue = ((DataObject)protocol.DataObject)?.ValueAbstract.GetValueAsString();
                    }

                    if (string.IsNullOrEmpty(protocol.ResponseValue))
                    {
                        // The caller's file name without extension and its method name come from
                        // the CallerFilePath and CallerMemberName defaults.
                        protocol.ResponseMessage += $" // V.Typ = {ConnectionType}, IdentCode = {CurrentDevice?.DeviceValues.IdentCode}, Addr = {CurrentDevice?.Address}, Protokoll = {ProtocolVersionNumber}, FW = {CurrentDevice?.DeviceValues.FirmwareVersion}, from: {Path.GetFileNameWithoutExtension(callerPath)}.{callerMethod}";
                    }
                    UnrequestedProtocolReceived?.Invoke(this, new ServiceEventArgs { Protocol = protocol, Error = protocol.HasError });
                }, false);
            }
        }

        public virtual void InvokeDataObjectValueChanged(IServiceProtocol protocol)
        {
            // Returns early without a handler or without a data object. The args carry only the
            // data object, not ResponseValue.
            if (DataObjectValueChanged == null)
            {
                return;
            }

            if (protocol.DataObject == null)
            {
                return;
            }

            var msg = $"> Invoke DataObjectValueChanged: {protocol.DataObject.ID} = {protocol.ResponseValue}";
            if (DataObjectValueChanged == null)
            {
                msg += " - (Kein Event-Handler zum Aufrufen)";
            }

            msg += protocol.ResponseMessage;
            DebugWriteLine(msg);

            if (DataObjectValueChanged != null)
            {
                EventInvoker.Invoke2(() =>
                {
                    DataObjectValueChanged?.Invoke(this, new DataObjectServiceEventArgs { DataObject = protocol.DataObject });
                }, false);
            }
        }
        #endregion

        #region ManualResetEvent Extension für GUI-Synchronisation

        // https://learn.microsoft.com/en-us/dotnet/api/system.threading.manualresetevent

        protected virtual void InvokeReadDataObjectsInProgress(ReadDataObjectsEventArgs readDataObjectsEventArgs)
        {
            // Scheduled through EventInvoker even when no handler is attached; the ?. operator
            // handles that case.
            EventInvoker.Invoke2(() =>
            {
                ReadDataObjectsInProgress?.Invoke(this, readDataObjectsEventArgs);
            }, false);
        }

        /// <summary>
        /// GUI-Update für Dataobjekt im Parameter-Tool
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="value"></param>
        /// <param name="originOfValue"></param>
        /// <param name="valueState"></param>
        /// <param name="dobEvent"></param>
        public void UpdateDataObjectInGui(DataObjectRenlanix dataObject, string value, OriginOfValue? originOfValue = null, ReadWriteState? valueState = null, byte? status = null, ManualResetEvent dobEvent = null)
        {
            // Whatever path is taken, dobEvent is set exactly once, so a caller waiting on it is
            // released even when one of the setters throws.
            var callDobEvent = false;

            if (dataObject != null)
            {
                var neu = false;

                if (value != null)
                {
                    // A change is detected by comparing values as strings, so an old "5" and a new
                    // "5" count as unchanged. Only then is the origin compared.
                    neu = dataObject.ValueAbstract.GetValueAsString() != value;
                }

                if (originOfValue != null && !neu)
                {
                    neu = dataObject.ValueAbstract.OriginOfValue != (OriginOfValue)originOfValue;
                }
                // When value and origin are unchanged and no state or status is given, the object
                // is left untouched, but the event below is still set.
                if (neu || valueState != null || status != null)
                {
                    try
                    {
                        // The value read is stored with its origin, as the plural read stores
                        // it. ReadWriteState is assigned afterwards, so an Error stays visible.
                        if (value != null)
                        {
                            // SetValueBase führt dazu, dass der ValueState nicht mehr den CommandError anzeigt
                            dataObject.ValueAbstract.SetValueBase(value, originOfValue ?? OriginOfValue.NotTyped);
                        }
                        if (valueState != null)
                        {
                            dataObject.ValueAbstract.ReadWriteState = valueState.Value;
                        }
                        if (status != null)
                        {
                            dataObject.ReadStatusByte = status.Value;
                        }
                    }
                    finally
                    {
                        callDobEvent = true;
                        dobEvent?.Set(); // erst hier fertig!
                    }
                }
            }

            if (!callDobEvent)
            {
                dobEvent?.Set();
            }
        }

        /// <summary>
        /// GUI-Update für mehrere Dataobjekte im Parameter-Tool
        /// </summary>
        /// <param name="dataObjectUpdates"></param>
        /// <param name="dobEvent"></param>
        public void UpdateDataObjectsInGui(List<(DataObjectRenlanix dataObject, string value, OriginOfValue? originOfValue, ReadWriteState? valueState, byte? status)> dataObjectUpdates,
            ManualResetEvent dobEvent)
        {
            try
            {
                // Each tuple follows the single-object rules, except that the value is first
                // stored with origin ReadAfterWrite and a given origin then overwrites it.
                foreach (var (dataObject, value, originOfValue, valueState, status) in dataObjectUpdates)
                {
                    bool neu = false;

                    if (dataObject != null)
                    {
                        if (value != null)
                        {
                            neu = dataObject.ValueAbstract.GetValueAsString() != value;
                        }

                        if (originOfValue != null && !neu)
                        {
                            neu = dataObject.ValueAbstract.OriginOfValue != (OriginOfValue)originOfValue;
                        }
                        if (neu || valueState != null || status != null)
                        {
                            if (value != null)
                            {
                                dataObject.ValueAbstract.SetValueBase(value, OriginOfValue.ReadAfterWrite);
                            }
                            if (originOfValue != null)
                            {
                                dataObject.ValueAbstract.OriginOfValue = originOfValue.Value;
                            }
                            if (valueState != null)
                            {
                                dataObject.ValueAbstract.ReadWriteState = valueState.Value;
                            }
                            if (status != null)
                            {
                                dataObject.ReadStatusByte = status.Value;
                            }
                        }
                    }
                }

            }
            finally
            {
                // dobEvent is set once after the whole list, also when an update throws; there is
                // no per-item signal.
                dobEvent?.Set();
            }
        }
        #endregion

        #region Handling and Monitoring

        public void ExecuteInGui(Action action)
        {
            // Hands the action to EventInvoker.Invoke2, exactly as the event helpers do.
            EventInvoker.Invoke2(action, false);
        }

        #endregion Handling and Monitoring

        #region DataBuffer-Execution
        /// <summary>
        /// Bearbeitet Daten im Empfangspuffer
        /// </summary>
        private void CheckDataBuffer()
        {
            // Only sets the wake-up event. Several calls before the loop runs collapse into one
            // pass.
            _dataBufferTaskEvent.Set();
        }

        /// <summary>
        /// Stoppt die Empfangsdaten auszuwerten
        /// </summary>
        protected void StopDataBufferTask()
        {
            // Clearing the flag first and then setting the event lets a loop blocked in WaitOne
            // wake up, see the flag and leave.
            _dataBufferEnable = false;
            _dataBufferTaskEvent.Set();
            if (_dataBufferTask != null)
            {
                // Waits at most one second. A task that has not finished by then is not disposed,
                // because Task.Dispose throws for an incomplete task; the reference is dropped
                // anyway.
                _dataBufferTask.Wait(1000);
                if (_dataBufferTask?.IsCompleted ?? false)
                {
                    _dataBufferTask.Dispose();
                }
                _dataBufferTask = null;
            }
        }

        /// <summary>
        /// IEC: TM 36: 	1-13, 15-17, 20, 30, 33-42, 50-52, 60, 61, 70-72, 78, 79, 255
        /// </summary>
        /// <returns></returns>
        protected static bool GetArray(string line, out string[] array, char limiter = ',')
        {
            // array is null on every false return, including for empty input.
            array = null;
            if (string.IsNullOrEmpty(line))
            {
                return false;
            }


            // Parses a separated list in which numeric entries may be ranges: "1-3, 'x, 7" yields
            // 1, 2, 3, x, 7. An entry that starts with a digit is numeric; a leading apostrophe is
            // stripped from any other entry.
            var tmpStrParts = line.Split(limiter);
            var tmpValues = new List<string>();

            foreach (var tmpStr0 in tmpStrParts)
            {
                var tmpIsNum = false;
                var tmpNum1 = 0;

                var tmpStr = tmpStr0.Trim();
                if (!string.IsNullOrEmpty(tmpStr))
                {
                    // Numerische Werte
                    if (char.IsNumber(tmpStr, 0))
                    {
                        tmpIsNum = true;
                    }
                    else if (tmpStr.StartsWith("'")) // fixed-Wert
                    {
                        tmpStr = tmpStr.Substring(1);
                    }

                    if (tmpIsNum)
                    {
                        // Von-Bis: 1-10
                        var tmpNums = tmpStr.Split('-');


                        // A numeric entry whose start does not parse, such as "3a", makes the
                        // whole list invalid.
                        if (!int.TryParse(tmpNums[0], out tmpNum1))
                        {
                            return false;
                        }

                        tmpValues.Add(tmpNum1.ToString());
                        // Ende Von-Bis: 1-10
                        if (tmpNums.Length >= 2)
                        {
                            // For "4-6", the 4 was added above and 5 and 6 are added here. "6-4",
                            // or a non-number after the dash, fails the whole list. Parts after a
                            // second dash are ignored.
                            if (!int.TryParse(tmpNums[1], out var tmpNum2))
                            {
                                return false;
                            }
                            if (tmpNum2 < tmpNum1)
                            {
                                return false;
                            }
                            for (var i = tmpNum1 + 1; i <= tmpNum2; i++)
                            {
                                tmpValues.Add(i.ToString());
                            }
                        }
                    }
                    else
                    {
                        // Non-numeric entries, such as "CD", pass through unchanged apart from
                        // trimming and the apostrophe.
                        tmpValues.Add(tmpStr);
                    }
                }
            }
            array = tmpValues.ToArray();
            return true;
        }

        /// <summary>
        /// Converts an array into a string
        /// </summary>
        protected static string ToString(byte[] byteArray, int startIndex = 0, int count = -1)
        {
            // Returns an empty string for a null array, a zero count or a range past the end. With
            // the default count of -1 the check passes, and the count becomes the rest of the
            // array.
            if (byteArray == null || count == 0 || (startIndex + count) > byteArray.Length)
            {
                return string.Empty;
            }

            if (count < 0)
            {
                count = byteArray.Length - startIndex;
            }

            var s = Encoding.ASCII.GetString(byteArray, startIndex, count);
            // Decoded as ASCII, trimmed, and then stripped of NUL characters. For example, " ab"
            // followed by a NUL byte gives "ab"; NUL is not whitespace, so Trim alone does not
            // remove it.
            return s.Trim().Replace("\0", string.Empty);
        }

        /// <summary>
        /// Starten der Empfangsdatenverarbeitung
        /// </summary>
        protected void StartDataBufferTask()
        {
            // Returns at once when the loop is already running, so repeated connect events do not
            // start a second loop.
            if (_dataBufferEnable)
            {
                return;
            }

            _dataBufferEnable = true;
            // The event is set before the loop exists, so the loop's first WaitOne passes and one
            // input check runs right away.
            _dataBufferTaskEvent.Set();
            CurrentFrame.Clear();
            // A fresh queue replaces FrameBuffer instead of emptying it, so frames from an earlier
            // connection are not handed to ReadProtocolAsync.
            FrameBuffer = new ConcurrentQueue<byte[]>();
            UnreqestedFrameBuffer.Clear();

            // LongRunning asks the scheduler for a dedicated thread, since the loop blocks in
            // WaitOne for the whole connection.
            _dataBufferTask = Task.Factory.StartNew(() =>
            {
                DebugWriteLine($"DataBufferTask gestartet!");
                while (_dataBufferEnable)
                {
                    _dataBufferTaskEvent.WaitOne();
                    // Reset right after waking, so a Set that arrives while the check runs keeps
                    // the event signalled and forces another pass.
                    _dataBufferTaskEvent.Reset();
                    if (!_dataBufferEnable)
                    {
                        break;
                    }
                    try
                    {
                        var task = CheckInputDataAsync();
                        // The async check is waited on synchronously on this dedicated thread.
                        task.Wait();
                    }
                    catch (Exception exc)
                    {
                        // Any failure of the input check ends the loop. It is logged, announced
                        // through ServiceExceptionAnnounced, and a disconnect is started.
                        var msg = GetExceptionMessages(exc);
                        LogError(msg);
                        InvokeServiceException(msg);
                        DisconnectDeviceAsync();
                        break;
                    }

                    // Data still waiting after the check triggers another pass at once instead of
                    // waiting for the next InputDataReceived.
                    if ((CommInterface).IsInputDataAvailable)
                    {
                        _dataBufferTaskEvent.Set();
                    }
                }

                // The flag is cleared here too, so after a failure IsInputReadTaskEnabled turns
                // false and StartDataBufferTask can start a new loop.
                _dataBufferEnable = false;
                CurrentFrame.Clear();
                UnreqestedFrameBuffer.Clear();
                DebugWriteLine($"DataBufferTask beendet!");
            }
            , TaskCreationOptions.LongRunning);
        }
        #endregion

        #region Service-Protokoll-Handling

        public bool FinishProtocol(IServiceProtocol protocol, bool doFinal = true, bool doEvents = true,
            AppResponse appResponse = null,
            ServiceError error = ServiceError.NoError,
            string errorMessage = null)
        {
            // An error passed by the caller, or a message alone, overwrites the protocol's own
            // error and message. With the defaults, the protocol keeps what it already has.
            if (error != ServiceError.NoError || !string.IsNullOrEmpty(errorMessage))
            {
                protocol.ErrorMessage = errorMessage;
                protocol.Error = error;
            }

            if (appResponse != null)
            {
                // The response mirrors the protocol's error, warning and message, so callers that
                // only see the AppResponse get the same outcome.
                appResponse.Error = protocol.HasError;
                appResponse.Warning = protocol.HasWarning;
                appResponse.ErrorMessage = protocol.ErrorMessage;
            }

            if (doFinal)
            {
                // doFinal ends the call: the busy and cancel flags are cleared here, and the
                // receive loop is woken at the end for any input that arrived meanwhile.
                IsBusy = false;
                IsCanceled = false;
            }

            FinishService(protocol);

            if (doEvents)
            {
                // Event-Handling aus "final" rausgenommen, weil Service-Aufruf dies nicht benötigt -> anschliessend zu benutzen in DesktopApp
                InvokeServiceProtocolFinished(protocol);
                // Can throw through ThrowFinal when exceptions are enabled; in that case the final
                // CheckDataBuffer below does not run.
                HandleProtocolError(protocol);
            }

            if (doFinal)
            {
                CheckDataBuffer();
            }
            // Returns true on error, not on success.
            return protocol.HasError;
        }

        public IServiceProtocol UpdateProtocol<T, TU>(ref TU protocol, out T response)
            where TU : ServiceProtocol, new()
            where T : AppResponse, new()
        {
            // Falls back first to the protocol of the running service and then to a new one built
            // from a fresh T. When the protocol has no response object, one is created and linked
            // in both directions.
            if (protocol == null)
            {
                protocol = (TU)ServiceProtocol;
            }
            if (protocol == null)
            {
                protocol = (TU)CreateProtocol(new T());
            }
            response = (T)protocol.ResponseObject;
            if (response == null)
            {
                response = new T();
                response.ServiceProtocol = protocol;
                protocol.ResponseObject = response;
            }
            return protocol;
        }

        protected async Task<bool> WaitForServiceReadyAsync(int timeout, IServiceProtocol protocol)
        {
            // Fast path: when the service is not busy, the caller claims it by setting IsBusy
            // inside the same lock, so two callers cannot both pass.
            lock (_setBusyLock)
            {
                if (!IsBusy)
                {
                    IsBusy = true;
                    return true;
                }
            }

            DebugWriteLine($"#Waiting service (ID = {protocol.Id}, {protocol.ServiceFunctionCall}) because it's still busy (in queue = {++_waitingCounter})");

            bool ok = false;
            var delay = 50;
            // Polls every 50 ms: a 10000 ms timeout gives 200 attempts, each one a test-and-set
            // under the lock. false means the service stayed busy for the whole timeout.
            var cntMax = timeout / delay;

            await Task.Run(async () =>
            {
                for (var i = 0; i < cntMax && !ok; i++)
                {
                    await Task.Delay(delay);
                    lock (_setBusyLock)
                    {
                        ok = !IsBusy;
                        if (ok)
                        {
                            IsBusy = true;
                        }
                    }
                }
            }).ConfigureAwait(false); // Wichtig: ConfigureAwait(false) wegen Vermeidung Deadlocks

            DebugWriteLine($"#Waiting service (ID = {protocol.Id}, {protocol.ServiceFunctionCall}) now continued ({(ok ? "ok" : $"timeout {timeout}")}), still in queue = {--_waitingCounter})");

            return ok;
        }

        /// <summary>
        /// Führt eine asynchrone Dienst-Anfrage aus
        /// </summary>
        protected async Task<T> ExecuteService<T>
        (
            Func<Task> function,
            string description,
            IServiceProtocol protocol = null,
            bool checkConnection = true,
            bool checkBusy = true,
            ServiceError error = ServiceError.NoError,
            string errorMsg = null)
            where T : AppResponse, new()
        {
            // A protocol is created from a new T when none is passed, so ServiceFunctionCall can
            // be set from the function and the description before delegating.
            if (protocol == null)
            {
                protocol = CreateProtocol(new T());
            }

            protocol.ServiceFunctionCall = GetFunctionDescription(function, description);
            return await ExecuteService
                <T>
                (function,
                protocol,
                checkConnection,
                checkBusy,
                error,
                errorMsg
                );
        }
        /// <summary>
        /// Führt eine asynchrone Service-Anfrage aus
        /// </summary>
        protected async Task<T> ExecuteService<T>
        (
            Func<Task> function,
            IServiceProtocol protocol = null,
            bool checkConnection = true,
            bool checkBusy = true,
            ServiceError error = ServiceError.NoError,
            string errorMsg = null)
            where T : AppResponse, new()
        {
            // The completion source links the queued work item to this awaiting caller. The work
            // item sets either its result or its exception.
            var tcs = new TaskCompletionSource<T>();
            
            if (protocol == null)
            {
                protocol = CreateProtocol(new T());
            }

            if (checkConnection)
            {
                // The first connection check refuses the call at once, without queuing it.
                // FinishProtocol runs without the final reset and without events, so the caller
                // only sees the error in the response.
                if (!CommInterface.IsConnected || IsDisconnecting)
                {
                    FinishProtocol(protocol, false, false, protocol.ResponseObject, ServiceError.OperationNotAllowed, "Command ignored while disconnecting device");
                    tcs.SetResult((T)protocol.ResponseObject);
                    return tcs.Task.Result;
                }
            }
            // The item is queued on the executor, and everything inside it runs later, so state is
            // checked again there.
            AddServiceItemToList(new AsyncServiceItem<T>(tcs, () =>
            {
                if (string.IsNullOrEmpty(protocol.ServiceFunctionCall))
                {
                    protocol.ServiceFunctionCall = GetFunctionDescription(function, string.Empty);
                }
                protocol.Error = error;
                protocol.ErrorMessage = errorMsg;
                var fktCall = protocol.ServiceFunctionCall;
                // Keep-alive reads of the extended diagnostic parameter are logged under a fixed
                // "-Keep Alive-" label instead of their own call text.
                if (fktCall.StartsWith($@"ReadDataObjectAsync(Parameter, {(int)ParameterId.StatusBitForTheExtendedDiagnostic})"))
                {
                    fktCall = "-Keep Alive- ReadDataObjectAsync(Parameter, 1759)";
                }
                // Calls whose text starts with ReadDataObjectSilent are not written to the
                // IoLogger history.
                if (!fktCall.StartsWith("ReadDataObjectSilent"))
                {
                    LoggerAddInfo($"Service: {fktCall}");
                }

                var serviceError = protocol.Error;
                var serviceErrorMsg = protocol.ErrorMessage;

                // A protocol that already holds an error, for example one passed in through the
                // error argument, is reported as finished without running the function.
                if (protocol.HasError)
                {
                    InvokeServiceFinished(protocol);
                    tcs.SetResult((T)protocol.ResponseObject);
                    return;
                }
                // The connection is checked again at run time because it may have dropped while
                // the item waited in the queue. The message tells a disconnect in progress apart
                // from a missing connection.
                if (checkConnection)
                {
                    if (!CommInterface.IsConnected || IsDisconnecting)
                    {
                        if (IsDisconnecting)
                        {
                            serviceError = ServiceError.OperationNotAllowed;
                            serviceErrorMsg = "Command ignored while disconnecting device";
                        }
                        else
                        {
                            serviceError = ServiceError.OperationNotAllowed;
                            serviceErrorMsg = "No Connected Device";
                        }
                        FinishProtocol(protocol, false, false, protocol.ResponseObject, serviceError, serviceErrorMsg);
                        tcs.SetResult((T)protocol.ResponseObject);
                        return;
                    }
                }

                // Once DisconnectDeviceAsync has started, only the disconnect call itself may run;
                // every other queued call is finished as OperationNotAllowed.
                if (_disconnectInProgress && typeof(T) != typeof(AppResponseDisconnected))
                {
                    serviceError = ServiceError.OperationNotAllowed;
                    serviceErrorMsg = "Command ignored while disconnecting device";
                    FinishProtocol(protocol, false, false, protocol.ResponseObject, serviceError, serviceErrorMsg);
                    tcs.SetResult((T)protocol.ResponseObject);
                    return;
                }

                // Published as the running protocol before the function starts, so UpdateProtocol
                // inside the function can pick it up.
                ServiceProtocol = protocol;

                try
                {
                    IsBusy = true;
                    // The function is waited on synchronously on the executor, so any exception it
                    // raises arrives wrapped in an AggregateException.
                    function().Wait();
                    // serviceError and serviceErrorMsg still hold the values passed in, so
                    // FinishProtocol keeps the error the function set unless the caller gave one.
                    FinishProtocol(protocol, true, true, protocol.ResponseObject, serviceError, serviceErrorMsg);
                    tcs.SetResult((T)protocol.ResponseObject);
                }
                catch (Exception exc)
                {
                    protocol.InnerException = exc;
                    // The exception is kept as InnerException. It becomes the error message only
                    // when the function left no error or warning of its own.
                    if (!protocol.HasError
                        && !protocol.HasWarning)
                    {
                        protocol.Error = ServiceError.UnknownError;
                        protocol.ErrorMessage = exc.Message;
                    }
                    tcs.SetException(exc);
                }
            }));
            try
            {
                await tcs.Task;
            }
            catch (TaskCanceledException tce)
            {
                // A TaskCanceledException is treated as the call being dropped. For the disconnect
                // response while _disconnectInProgress is set, it counts as success, with the full
                // finish and events; otherwise the protocol is marked Cancelation and no events
                // are raised.
                DebugWriteLine($"TaskCanceledException : {protocol.ResponseObject}");

                if (protocol.ResponseObject is AppResponseDisconnected && _disconnectInProgress)
                {
                    FinishProtocol(protocol, true, true, protocol.ResponseObject, ServiceError.NoError, "");
                    return (T)protocol.ResponseObject;
                }

                DebugWriteLine(tce.Message);
                ServiceError cancelError = ServiceError.Cancelation;
                string cancelErrorMsg = "Command ignored while disconnecting device";
                FinishProtocol(protocol, false, false, protocol.ResponseObject, cancelError, cancelErrorMsg);
                return (T)protocol.ResponseObject;
            }
            catch (Exception exc)
            {
                // Any other failure is finished with UnknownError, the final reset and events, and
                // is then rethrown to the caller.
                DebugWriteLine($"TaskException : {protocol.ResponseObject}");

                FinishProtocol(protocol, true, true, protocol.ResponseObject, ServiceError.UnknownError, exc.Message);
                throw;
            }
            return tcs.Task.Result;
        }

        /// <summary>
        /// Add an item to async execution queue.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="asyncServiceItem"></param>
        private void AddServiceItemToList<T>(AsyncServiceItem<T> asyncServiceItem) where T : AppResponse
        {
            _asyncServiceExecutor.AddServiceItem(asyncServiceItem);
        }

        /// <summary>
        /// Empty in this class. Interface_Connected calls it with true, and Interface_Disconnected
        /// calls it with false.
        /// </summary>
        protected virtual void ExecutionAboLoop(bool doStart)
        {
        }

        /// <summary>
        /// Sets the cancelation state for the current service
        /// </summary>
        /// <param name="toBeCanceled"></param>
        private void SetCancelation(bool toBeCanceled)
        {
            // Es muss auch 'false' gesetzt werden können, wenn es 'true' ist, nach dem Abbruch!
            if (toBeCanceled != IsCanceled)
            {
                // Only a change is stored, and it also recomputes CurrentState.
                _isCanceling = toBeCanceled;
                SetCurrentState();
            }
        }

        /// <summary>
        /// Überprüft ob sich die State-Kombination aus den Schnittstellen IsConnected, IsConnecting, IsDisconnecting
        /// geändert hat und weißt dann die neuen State-Kombination der 'CurrentState' zu mit anschließenden feuern des
        /// 'CurrentStateChanged'-Events.
        /// </summary>
        protected void SetCurrentState(ServiceState newState = ServiceState.Unknown)
        {
            DebugWriteLine($"CurrentState should be set: change from '{CurrentState}' to '{newState}'");
            // A requested state equal to the current one returns at once. In every other case the
            // state is derived from the interface flags, and the argument itself is never
            // assigned.
            if (newState != ServiceState.Unknown && CurrentState == newState)
            {
                return;
            }
            var state = ServiceState.Unknown;
            // Order of the checks: no interface gives Unknown, then come connecting, disconnecting
            // and connected. A supported but idle interface is Disconnected, and an unsupported
            // one stays Unknown. For example, IsConnected and IsDisconnecting both true give
            // Disconnecting.
            if (CommInterface == null)
                state = ServiceState.Unknown;
            else if (CommInterface.IsConnecting)
                state = ServiceState.Connecting;
            else if (CommInterface.IsDisconnecting)
                state = ServiceState.Disconnecting;
            else if (CommInterface.IsConnected)
                state = ServiceState.Connected;
            else if (CommInterface.IsSupported)
                state = ServiceState.Disconnected;
            if (CurrentState != state)
            {
                DebugWriteLine($"Service-State ('CurrentState') changed from '{CurrentState}' to '{state}'");
                // The args capture the previous state before CurrentState is overwritten.
                // ConnectionChanged goes through EventInvoker, while CurrentStateChanged below is
                // raised directly on this thread.
                InvokeConnectionChanged(new ServiceStateEventArgs { NewState = state, PreviousState = CurrentState });
                CurrentState = state;
                CurrentStateChanged?.Invoke(this, new ServiceEventArgs { Message = $"Io-Service-State changed to {CurrentState}" });
            }
        }

        /// <summary>
        /// Ermittelt die Beschreibung des Service-Aufrufs aus dem Methodennamen
        /// </summary>
        private string GetFunctionDescription(Func<Task> function, string description)
        {
            // Reduces a method name of the form <Name>rest to Name, so "<Read>x" with description
            // "PRM_5" gives "Read(PRM_5)". A plain name is used as it is.
            var name = function.Method.Name.TrimStart('<');
            var parts = name.Split('>');
            if (parts.Length > 1)
            {
                name = parts[0];
            }
            return $"{name}({description})";
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Verbindet zwei Byte-Arrays zu einem neuen Array
        /// </summary>
        public byte[] AddBytes(byte[] data1, byte[] data2)
        {
            // Returns a new array and leaves both inputs unchanged: {1,2} and {3} give {1,2,3}.
            var bytelist = new List<byte>(data1);
            bytelist.AddRange(data2);
            return bytelist.ToArray();
        }

        protected int GetDataObjectIdNum(string strId)
        {
            // Returns 0 for null or empty text and for anything TryParse rejects.
            if (string.IsNullOrEmpty(strId))
                return 0;
            int result = 0;
            char c = strId[0];
            // A leading digit means a plain number. Otherwise the first four characters are
            // skipped, so "PRM_1234" gives 1234. Text of four characters or fewer gives 0.
            if ('0' <= c && c <= '9')
            {
                int.TryParse(strId, out result);
            }
            else
            {
                if (strId.Length > 4)
                {
                    int.TryParse(strId.Substring(4), out result);
                }
            }
            return result;
        }

        /// <summary>
        /// Little-endian: {0x34, 0x12} gives 0x1234 (4660). A count above 2 reads four bytes, so
        /// the array must then hold offset + 4 bytes, otherwise offset + 2.
        /// </summary>
        protected static int GetInt(byte[] data, int offset, int count)
        {
            int result = data[offset];
            result += (data[offset + 1]) << 8;
            if (count > 2)
            {
                result += ((data[offset + 2]) << 16);
                result += ((data[offset + 3]) << 24);
            }
            return result;
        }

        protected static byte GetU8(byte[] data, int offset = 0) => data[offset];
        /// <summary>
        /// Little-endian like GetInt: bytes 0x34, 0x12 give 0x1234.
        /// </summary>
        protected static ushort GetU16(byte[] data, int offset = 0) => (ushort)(data[offset] + (ushort)(data[offset + 1] << 8));
        /// <summary>
        /// Four bytes, lowest first. The shifts work on uint, so a top byte above 0x7F gives a
        /// large positive value, not a negative one.
        /// </summary>
        protected static uint GetU32(byte[] data, int offset = 0) =>
            data[offset] + ((uint)data[offset + 1] << 8) + ((uint)data[offset + 2] << 16) + ((uint)data[offset + 3] << 24);

        protected string BitConvertToString(byte[] array, int start = 0, int length = 0)
        {
            // Returns "--" when there is no data. A start below 0 is clamped to 0, a length below
            // 1 means the rest of the array, and a length that is too long is cut to what remains.
            // For example, {1,2,3} from index 1 with length 0 gives "02-03".
            if (array == null || array.Length < 1)
            {
                return "--";
            }

            if (start < 0)
            {
                start = 0;
            }

            if (length < 1)
            {
                length = array.Length;
            }

            if (length > (array.Length - start))
            {
                length = array.Length - start;
            }

            return BitConverter.ToString(array, start, length);
        }

        /// <summary>
        /// GetLow and GetHigh return bits 0–7 and bits 8–15: 0x1234 gives 0x34 and 0x12. Higher
        /// bits are ignored.
        /// </summary>
        public byte GetLow(int value)
        {
            return (byte)(value & 0xFF);
        }

        public byte GetLow(uint value)
        {
            return (byte)(value & 0xFF);
        }

        public byte GetHigh(int value)
        {
            return (byte)((value >> 8) & 0xFF);
        }

        public byte GetHigh(uint value)
        {
            return (byte)((value >> 8) & 0xFF);
        }

        public int GetInt(string value)
        {
            // Text that does not parse gives 0, the same result as "0".
            int.TryParse(value, out var result);
            return result;
        }

        #endregion

        #region Diagnostics

        /// <summary>
        /// Setzt einen Eintrag für die Service-Schnittstelle im History-File
        /// </summary>
        protected void LoggerAddInfo(string msg)
        {
            // History entries carry the connection type as a number and this service's IdNum.
            IoLogger.AddLog((int)ConnectionType, IdNum, msg, null);
        }

        /// <summary>
        /// Schreibt einen Info-Eintrag im Log
        /// </summary>
        public void LogInfo(string msg, [CallerMemberName] string callerMethod = "")
        {
            // The message goes to Log with an empty method part in its CS prefix, with the caller
            // passed separately, and to the debug output with the caller inside the prefix.
            Log.Info(GetCsLog(msg, ""), null, null, callerMethod, string.Empty);
            DebugWriteLine(GetCsLog(msg, callerMethod));
        }

        /// <summary>
        /// Schreibt einen Warning-Eintrag im Log
        /// </summary>
        public void LogWarning(string msg, [CallerMemberName] string callerMethod = "")
        {
            Log.Warning(GetCsLog(msg, ""), null, null, callerMethod, string.Empty);
            DebugWriteLine(GetCsLog("** Warning: " + msg, callerMethod));
        }
        
        /// <summary>
        /// Schreibt einen Error-Eintrag im Log
        /// </summary>
        public void LogError(string msg, [CallerMemberName] string callerMethod = "")
        {
            Log.Error(GetCsLog(msg, ""), null, null, null, callerMethod, string.Empty);
            DebugWriteLine(GetCsLog("## Error: " + msg, callerMethod));
        }

        /// <summary>
        /// Fügt Texte für den "Verbose-Mode"-Logging ein
        /// </summary>
        public void LogVerbose(string msg, [CallerMemberName] string callerMethod = "")
        {
            // Verbose entries are written as method|message.
            var result = callerMethod + "|" + msg;
            IoLogger.AddLog((int)ConnectionType, IdNum, false, null, null, result);
        }

        public void LogVerboseHistory()
        {
            IoLogger.Flush();
        }

        private string GetCsLog(string msg = "", string callerMethod = "")
        {
            // Prefix format is CSnn|TypeName.Method|message, with IdNum padded to two digits, as
            // in CS03|IoService.Connect|text. GetType gives the name of the runtime subclass.
            return $"CS{IdNum:D2}|{GetType().Name}.{callerMethod}|{msg}";
        }
        /// <summary>
        /// Ausgabe einer Debug-Meldung (Console, VisualStudio)
        /// </summary>
        public void DebugWriteLine(string msg)
        {
            // Each line shows the time to the millisecond, the runtime type name, and a bracket of
            // id, background flag (1 or 0), managed thread id and task id. The task id is empty
            // outside a task.
            var id = string.IsNullOrEmpty(Id) ? $"{IdNum}" : $"{Id}/{IdNum}";
            var backgr = Thread.CurrentThread.IsBackground ? 1 : 0;
            var threadId = Thread.CurrentThread.ManagedThreadId;
            var taskId = Task.CurrentId;
            IoLogger.Debug($"[{DateTime.Now:HH:mm:ss.fff}] {GetType().Name} [{id}/{backgr}/{threadId}/{taskId}] - {msg}");
        }

        public void HandleProtocolError(IServiceProtocol protocol)
        {
            // With EnableErrorExceptions off, protocol errors are neither announced nor thrown
            // here.
            if (!EnableErrorExceptions)
            { 
                return; 
            }
            if (protocol == null)
            {
                // A missing protocol is reported as a message through ThrowFinal, which throws
                // when EnableExceptions is on.
                ThrowMessage("No Instanz of a service protocol");
                return;
            }

            if (protocol.HasError || protocol.HasWarning)
            {
                bool annouce = true;
                // Read, timeout and write errors count as a device that does not respond. When a
                // DeviceNotResponding handler exists, it takes the place of the exception, and
                // EnableAutoDisconnect also starts a disconnect. Other errors and all warnings go
                // straight to ThrowProtocol.
                if (protocol.Error == ServiceError.ReadError || protocol.Error == ServiceError.TimeoutOccured || protocol.Error == ServiceError.WriteError)
                {
                    annouce = !InvokeDeviceNotResponding();
                    if (EnableAutoDisconnect)
                    {
                        InvokeDisconnectDevice();
                    }
                }
                if (annouce)
                {
                    ThrowProtocol(protocol);
                }
                else
                {
                    // In the handled case the protocol is only passed to LogProtocol, with no
                    // bytes.
                    LogProtocol(null, true, protocol);
                }
            }
        }

        protected void ThrowMessage(string msg)
        {
            ThrowFinal(msg, null);
        }

        protected virtual IServiceProtocol ThrowProtocol(IServiceProtocol serviceProtocol)
        {
            return ThrowFinal("", serviceProtocol);
        }

        /// <summary>
        /// Exception werfen, wenn Exception aktiviert wurde
        /// </summary>
        /// <param name="msg"></param>
        protected IServiceProtocol ThrowFinal(string msg, IServiceProtocol protocol = null)
        {
            // Busy is cleared first, so a thrown exception does not leave the service blocked for
            // WaitForServiceReadyAsync.
            IsBusy = false;

            var isWarning = protocol?.HasWarning ?? false;
            var ex = protocol?.InnerException;

            // When a text is given, the protocol's error message is appended after " --- ";
            // otherwise it becomes the whole message.
            if (protocol != null)
                msg = ((string.IsNullOrEmpty(msg) ? "" : msg + " --- ") + protocol.ErrorMessage);

            // A captured inner exception is thrown as it is. Otherwise a new ServiceException
            // carrying the protocol is built.
            if (ex == null)
            {
                ex = new ServiceException(msg)
                {
                    Protocol = protocol
                };
            }

            var doExc = false;
            // Nothing is thrown with EnableExceptions off. A null protocol, or one with an error,
            // always throws. Otherwise a non-warning throws when EnableErrorExceptions is on, and
            // a warning throws when EnableWarningExceptions is on, so with the Init defaults a
            // warning is logged but not thrown.
            if (EnableExceptions)
            {
                doExc = (null == protocol ? true : protocol.HasError);
                if (!doExc)
                {
                    doExc = EnableErrorExceptions && !isWarning;
                }

                if (!doExc)
                {
                    doExc = EnableWarningExceptions && isWarning;
                }
            }
            msg += " (Exception " + (doExc ? "" : "not ") + "fired)";

            // The announcement is skipped only for a ServiceProtocol with
            // DisableExceptionAnnounced set. The text already states whether the exception was
            // fired.
            if (protocol == null || !((ServiceProtocol)protocol).DisableExceptionAnnounced)
            {
                InvokeServiceException(msg, protocol);
            }

            if (isWarning)
            {
                LogWarning(msg);
            }
            else
            {
                LogError(msg);
            }

            var logMsg = $"{(isWarning ? "** Warning: " : "## Error: ")}: {msg}";
            LogVerbose(logMsg);
            // Each level of the inner exception chain adds its own verbose line.
            for (var innerException = protocol?.InnerException; innerException != null; innerException = innerException.InnerException)
            {
                LogVerbose("++ Details: " + innerException.Message);
            }

            if (doExc)
            {
                throw ex;
            }
            // When nothing is thrown, the protocol is returned so callers can carry on with it.
            return protocol;
        }

        protected static void ThrowException(string msg)
        {
            // Builds a ServiceException only to hand it to Log.Error. Nothing is thrown, so the
            // caller continues after the call.
            string tmp = "## Exception from IoService: " + msg;
            var ex = new ServiceException(tmp);
            Log.Error(tmp, ex);
        }

        protected string GetExceptionMessages(Exception ex)
        {
            if (ex == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            sb.Append(ex.Message);
            ex = ex.InnerException;
            // Joins messages from outer to inner with " ==> ", as in "A ==> B". The walk stops at
            // the first inner exception whose message is empty.
            for (; !string.IsNullOrEmpty(ex?.Message); ex = ex.InnerException)
            {
                sb.Append($" ==> {ex.Message}");
            }

            return sb.ToString();
        }
        #endregion

        #region Protocol- & Interface-Execution

        /// <summary>
        /// Stellt die Datenverbindung her.
        /// </summary>
        /// <exception cref="InvalidOperationException"/>
        [Obsolete("Verwendung momentan noch in MobileApp")]
        public virtual void StartProtocol(ExceptionContext exceptionContext, ICommInterface commInterface, IRunnableFactory runnableFactory)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Stops the creatd protocol (and its generating threads)
        /// </summary>
        [Obsolete("Verwendung momentan noch in MobileApp")]
        public virtual void StopProtocol()
        {
            throw new NotImplementedException();
        }
        #endregion

        #region ServiceMethods
        /// <summary>
        /// Initialisierung des Services vor Verbindungsaufbau
        /// </summary>
        /// <returns></returns>
        [Obsolete("Nur noch in MobileApp verwendet. Abtimmen mit CDT2-Initialisierung")]
        public virtual Task InitializeAsync(CancellationToken token)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Startet einen Erkennungs-Prozeß.
        /// </summary>
        [Obsolete("Ersetzt duch DiscoverDevicesAsync")]
        public Task<AppResponseDiscoveryStarted> StartDiscoveryAsync()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Stoppt einen Erkennungs-Prozeß.
        /// </summary>
        [Obsolete("Ersetzt durch CancelDiscoverDevices")]
        public Task<AppResponseDiscoveryStopped> StopDiscoveryAsync()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Connect the device to the address.
        /// </summary>
        /// <param name="address"></param>
        [Obsolete("Ersetzt durch CancelDiscoverDevices()")]
        public Task<AppResponseConnected> ConnectDeviceAsync(string address)
        {
            throw new NotImplementedException();
        }
        #endregion
        
        /// <summary>
        /// Startet die Messung der Datenübertragungsraten
        /// </summary>
        public virtual IDataTransferRateInfo StartDataTransferRateInfo()
        {
            // Reuses a running measurement, or creates one and stores it on the interface, so
            // StopDataTransferRateInfo can end it later.
            return CommInterface.DataTransferRateInfo ?? (CommInterface.DataTransferRateInfo = DataTransferRateInfo.Create(4, DataTransferUnit.BytesPerSecond));
        }

        /// <summary>
        /// Default-Adapter setzen (überschreibende Methode!)
        /// </summary>
        public virtual void SetAdapter(string name = "")
        {
            // With no adapters, ThrowMessage reports the failure, and it throws when
            // EnableExceptions is on. An empty name selects the first adapter.
            if (!Adapters.Any())
            {
                ThrowMessage($"Adapter ({name}) setting failed. No Adapters available.");
            }
            else if(string.IsNullOrEmpty(name))
            {
                CurrentAdapter = Adapters.FirstOrDefault();
            }
            else
            {
                // A name that is not in the list creates a new adapter through the interface and
                // adds it, so any non-null name ends with a current adapter.
                CurrentAdapter = Adapters.FirstOrDefault(adapter => adapter.Name == name) ?? CreateAndAddNewAdapter(name);
            }
        }

        private Adapter CreateAndAddNewAdapter(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }
            
            //neuer Adapter in interface anlegen auf Basis von Namen
            var adapter = Interface.CreateAdapter(name);
            Adapters.Add(adapter);
            return adapter;
        }

        /// <summary>
        /// Abbruch einer Operation.
        /// </summary>
        public virtual void Cancel()
        {
            // The flag is set before the interface is cancelled, so code checking
            // IsCancellationRequested sees it at once.
            IsCanceled = true;
            Interface.Cancel();
        }

        /// <summary>
        /// DeInitialisierung
        /// </summary>
        public virtual void Dispose()
        {
            DebugWriteLine($"Disposing ...");

            if (_cancellationTokenSource != null)
            {
                // The executor's token is cancelled and the executor waited on before handlers are
                // detached and the interface is disposed.
                _cancellationTokenSource.Cancel();
                _asyncServiceExecutor.Wait();
            }

            if (CommInterface != null)
            {
                CommInterface.InputDataReceived -= Interface_InputDataReceived;
                CommInterface.Connected -= Interface_Connected;
                CommInterface.Connecting -= Interface_Connecting;
            }

            // Turning keep-alive off calls KeepAlive.Update, which removes this service from the
            // keep-alive list.
            EnableKeepAlive = false;

            Interface?.Dispose();
            SetCurrentState();

            if (AllServices.Contains(this))
            {
                AllServices.Remove(this);
            }            

            // The last service to be disposed also disposes the shared KeepAlive timer.
            if (AllServices.Count == 0)
            {
                KeepAlive.Dispose();
            }
        }

        public static void DisposeAll()
        {
            if (AllServices != null)
            {
                // Iterates over a copy because each Dispose removes its service from AllServices.
                // Afterwards all interfaces are disposed and the static registry is cleared.
                var services = AllServices?.ToArray();
                foreach (var eintrag in services)
                {
                    eintrag.Dispose();
                }
            }

            IoInterface.DisposeAll();
            BaseIoInterfaces.Clear();
        }

        /// <summary>
        /// Create service protocol instance
        /// </summary>
        protected internal virtual ServiceProtocol CreateProtocol(ServiceProtocol protocol = null)
        {
            // Throws NotImplementedException when called with null; otherwise it only links the
            // protocol to this service.
            if (protocol == null)
            {
                throw new NotImplementedException();
            }

            protocol.IoService = this;
            return protocol;
        }

        /// <summary>
        /// Create service protocol instance with response instance interface AppApplResponse
        /// </summary>
        protected internal virtual ServiceProtocol CreateProtocol(AppResponse response)
        {
            // Passes null to the overload above, so in this class the call always throws before
            // the response's UpdateProtocol is reached.
            var ret = CreateProtocol((ServiceProtocol)null);
            response?.UpdateProtocol(ret);
            return ret;
        }

        #region Application
        public bool RegisterTimer()
        {
            // Reference-counted. The first registration with a timer factory creates and starts
            // the 50 ms timer and zeroes TimerCounter, and each call adds one user. Without a
            // timer the method returns false and resets the count to 0.
            if (_timer50ms == null && DeviceTimerFactory != null)
            {
                _timerCounter = 0;
                _timer50ms = DeviceTimerFactory.Create();
                _timer50ms.Elapsed += _timer50ms_Elapsed;
                _timer50ms.StartTimer(_timerInterval);
            }

            if (_timer50ms == null)
            {
                _timerUsed = 0;
                return false;
            }

            _timerUsed++;
            DebugWriteLine($"Register Timer ({_timerUsed})");
            return true;
        }

        public void UnregisterTimer()
        {
            // Extra calls are ignored once the count is 0. When the last user leaves, the timer is
            // stopped and closed and TimerCounter is reset; two registrations need two
            // unregistrations.
            if (_timerUsed <= 0)
            {
                return;
            }
            _timerUsed--;
            DebugWriteLine($"Unregister Timer ({_timerUsed})");

            if (_timerUsed == 0 && _timer50ms != null)
            {
                _timer50ms.Elapsed -= _timer50ms_Elapsed;
                _timer50ms.StopTimer();
                _timer50ms.Close();
                _timer50ms = null;
                _timerCounter = 0;
            }
        }

        private void _timer50ms_Elapsed(object sender, EventArgs e)
        {
            _timerCounter++;
            // The timer is restarted after each tick, so the next tick follows about 50 ms later.
            _timer50ms.StartTimer(_timerInterval);
        }

        public Task StartService(ServiceFunction srvFct, object anyObject, DataObjectType dataObjectType, string id, string value, byte[] dataBytes, out long protocolId)
        {
            Task task = null;

            var protocol = CreateProtocol();
            protocolId = protocol.Id;
            return task;
        }
        #endregion

        #region Static Methods for application (Singleton for Native Application)

        /// <summary>
        /// Return the available adapters.
        /// </summary>
        public static ICollection<Adapter> GetAdaptersOld(ConnectionType connectionType)
        {
            // The static helpers work on the interface registered for a connection type in
            // BaseIoInterfaces and return null or false when none is registered.
            if (!GetIoInterface(connectionType, out var ioInterface))
            {
                return null;
            }

            return ioInterface.Adapters;
        }

        public static Settings GetSettings(ConnectionType connectionType)
        {
            if (!GetIoInterface(connectionType, out var ioInterface))
            {
                return null;
            }

            return ioInterface.Settings;
        }

        /// <summary>
        /// Sets the default adapter.
        /// </summary>
        public static void SetAdapter(ConnectionType connectionType, string name = "")
        {
            if (!GetIoInterface(connectionType, out var ioInterface))
            {
                return;
            }
            // ThrowException only logs, so execution continues after each of these checks.
            if (GetAdaptersOld(connectionType).Count < 1)
            {
                ThrowException($"Adapter ({name}) setting failed. No Adapters available.");
            }
            if (string.IsNullOrEmpty(name))
            {
                ioInterface.CurrentAdapter = ioInterface.Adapters.ElementAt(0);
            }
            else
            {
                // An unknown name leaves CurrentAdapter null, which the check below logs.
                ioInterface.CurrentAdapter = ioInterface.Adapters.FirstOrDefault(adapter => adapter.Name == name);
            }

            if (ioInterface.CurrentAdapter == null)
            {
                ThrowException($"Adapter ({name}) not available.");
            }
        }

        public void DiscoverAdapters()
        {
            Interface.FindAdapters();
        }

        public static async Task DiscoverDevicesAsync(ConnectionType connectionType,
            EventHandler<DiscoveringDeviceEventArgs> ev = null,
            int timeout = 5000,
            string addresses = null)
        {
            if (!GetIoInterface(connectionType, out var ioInterface))
            {
                ThrowException("Discovering without IoInterface not possible");
                return;
            }

            // An address list such as "1-3" becomes the addresses 1, 2 and 3 through GetArray.
            // Without a list, null is passed on.
            string[] address = null;
            if (!string.IsNullOrEmpty(addresses))
            {
                // Addressenliste zerlegen
                if (!GetArray(addresses, out address, ','))
                {
                    ThrowException($"Addresslist is not valid: {addresses}");
                }
            }

            // The timeout is stored on the shared interface and stays in effect for later
            // discoveries.
            ioInterface.SettingDiscoveryTimeout.Value = timeout;

            // The handler is attached only for this discovery and removed again on success and on
            // failure alike.
            ioInterface.DiscoveringDevice += ev;
            try
            {
                await ioInterface.DiscoverDevicesAsync(address);
            }
            catch (Exception)
            {
                ioInterface.DiscoveringDevice -= ev;
                throw;
            }
            ioInterface.DiscoveringDevice -= ev;
        }

        /// <summary>
        /// Finds the devices.
        /// </summary>
        public virtual async Task<AppResponse> DiscoverDevicesAsync(string addresses = null)
        {
            var response = new AppResponse();
            // Without an interface, the response is marked as an error before ThrowMessage, which
            // throws when EnableExceptions is on.
            if (Interface == null)
            {
                response.Error = true;
                ThrowMessage("Discovering without IoInterface not possible");
            }
            else
            {
                string[] address = null;
                if (!string.IsNullOrEmpty(addresses))
                {
                    // Addressenliste zerlegen
                    if (!GetArray(addresses, out address, ','))
                    {
                        ThrowMessage($"Addresslist is not valid: {addresses}");
                        return response;
                    }
                }
                await Interface.DiscoverDevicesAsync(address);
            }

            return response;
        }

        /// <summary>
        /// Sets the address filter.
        /// </summary>
        /// <param name="connectionType"></param>
        /// <param name="addresses">Schnittstellen- ("CD"), Seriell oder USB-Adresse ("4")</param>
        public static bool SetDeviceAddressFilter(ConnectionType connectionType, string addresses)
        {
            if (!GetIoInterface(connectionType, out var ioInterface))
            {
                return false;
            }

            // An empty list clears the filter by passing null.
            if (string.IsNullOrEmpty(addresses))
            {
                ioInterface.SetAddressFilter(null);
                return true;
            }

            if (GetArray(addresses, out var address, ','))
            {
                ioInterface.SetAddressFilter(address);
                return true;
            }

            // An invalid list leaves the existing filter unchanged and returns false.
            return false;
        }

        public void SetDeviceAddressFilter(string addresses)
        {
            // Works only when Interface is the concrete IoInterface; otherwise nothing happens.
            if (!(this.Interface is IoInterface ioInterface))
            {
                return;
            }

            if (string.IsNullOrEmpty(addresses))
            {
                ioInterface.SetAddressFilter(null);
                return;
            }

            if (GetArray(addresses, out var address, ','))
            {
                ioInterface.SetAddressFilter(address);
                return;
            }

            // Unlike the static variant, an invalid list is reported through ThrowMessage.
            ThrowMessage($"Addresslist is not valid: {addresses}");
        }

        /// <summary>
        /// Cancels the running device discovering.
        /// </summary>
        /// <param name="connectionType"></param>
        public static async void CancelDiscoverDevices(ConnectionType connectionType)
        {
            if (!GetIoInterface(connectionType, out var ioInterface))
            {
                return;
            }

            if (ioInterface.IsDiscovering)
            {
                await ioInterface.StopDiscovery();
            }
        }

        public async Task CancelDiscoverDevices()
        {
            // Stops only a discovery that is running; otherwise the method returns at once.
            if (Interface != null && Interface.IsDiscovering)
            {
                await Interface.StopDiscovery();
            }
        }

        public async Task CancelDiscoverDevicesAsync()
        {
            // Hintergrund: 
            // Discovery-Default sind: 
            // Seriell: 100msec, 
            // USB: 300msec
            // EthernetUdp: 600 msec
            CancelDiscoverDevices();
            await Task.Run(async () =>
            {
                do
                {

                } while (IsDiscoveringDevices);
                await Task.Delay(50); // Wartezeit zum restlichen Auswerten der Device-Liste

            });
        }
        /// <summary>
        /// Löscht die History-Liste der Device-Discovery.
        /// </summary>
        /// <param name="connectionType"></param>
        public static void ClearDiscoveryHistory(ConnectionType connectionType)
        {
            if (GetIoInterface(connectionType, out var ioInterface))
            {
                ioInterface.ClearDiscoveryHistory();
            }
        }

        public void ClearDiscoveryHistory()
        {
            Interface?.ClearDiscoveryHistory();
        }

        /// <summary>
        /// Löscht die gespeicherte Device-Discovery
        /// </summary>
        /// <returns></returns>
        public static async Task ClearDiscoverySaveAsync(ConnectionType connectionType)
        {
            if (GetIoInterface(connectionType, out var ioInterface))
            {
                await ioInterface.ClearDiscoverySaveAsync();
            }
        }

        public async Task ClearDiscoverySaveAsync()
        {
            if (Interface != null)
            {
                await Interface.ClearDiscoverySaveAsync();
            }
        }

        /// <summary>
        /// Löscht die Start- und Ende-Daten der eingehenden Pakete.
        /// </summary>
        public void ClearInputFrames()
        {
            // Removes at most one frame, the oldest, from FrameBuffer.
            FrameBuffer.TryDequeue(out var _);
        }

        /// <summary>
        /// Can the ioInterface object be returned by the connectionType;
        /// </summary>
        public static bool GetIoInterface(ConnectionType connectionType, out IoInterface ioInterface)
        {
            // ioInterface is null whenever false is returned.
            ioInterface = null;
            if (!BaseIoInterfaces.ContainsKey(connectionType))
            {
                return false;
            }

            ioInterface = BaseIoInterfaces[connectionType];
            return true;
        }

        /// <summary>
        /// Set the device for the address
        /// </summary>
        public Alrinia.Common.Service.Renlanix.IO.Device SetDevice(string address)
        {
            // The device returned by AddDevice on the current adapter becomes current. Its
            // DeviceValues are created when missing, so CurrentDeviceValues finds a
            // device-specific object.
            CurrentDevice = CurrentAdapter.AddDevice(address);
            if (CurrentDevice.DeviceValues == null)
            {
                CurrentDevice.DeviceValues = new DeviceValues();
            }
            return CurrentDevice;
        }

        public void SetDevice(Alrinia.Common.Service.Renlanix.IO.Device device)
        {
            CurrentDevice = CurrentAdapter.AddDevice(device);
        }

        protected virtual Task<AppResponseConnected> ConnectDeviceAsyncNative(CancellationToken cancellationToken)
        {
            // Throws in this class. ConnectDeviceAsync reaches it through ExecuteService, so
            // connecting only works with an override of this method.
            throw new InvalidOperationException("ConnectDeviceAsyncNative");
        }

        protected virtual Task<AppResponseDisconnected> DisconnectDeviceAsyncNative()
        {
            throw new InvalidOperationException("DisconnectDeviceAsyncNative");
        }

        /// <summary>
        /// Connect the device (synchronously)
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        public async Task<AppResponseConnected> ConnectDeviceAsync(CancellationToken cancellationToken = default)
        {
            var oldState = CurrentState;
            ServiceError error = ServiceError.NoError;
            string errorMsg = string.Empty;
            // Clearing the flag re-enables services that an earlier DisconnectDeviceAsync blocked.
            // checkConnection is off because no link exists yet.
            _disconnectInProgress = false;

            IoLogger.AddLog((int)ConnectionType, IdNum, $"Verbindung herstellen ... {(Interface.EnableExtendedDebug ? $"(mit extended Debug)" : "")}");

            return await ExecuteService<AppResponseConnected>(
                () => ConnectDeviceAsyncNative(cancellationToken),
                null,
                checkConnection: false,
                checkBusy: true,
                error,
                errorMsg
                );
        }

        /// <summary>
        /// Connect the device.
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        public async Task<AppResponseDisconnected> DisconnectDeviceAsync()
        {
            var state = CurrentState;
            ServiceError error = ServiceError.NoError;
            string errorMsg = string.Empty;
            // Set before queuing, so every service call queued behind this one is refused by
            // ExecuteService. It stays set until the next ConnectDeviceAsync.
            _disconnectInProgress = true;

            IoLogger.AddLog((int)ConnectionType, IdNum, $"Verbindung trennen ...");

            return await ExecuteService<AppResponseDisconnected>(
                () => DisconnectDeviceAsyncNative(),
                null,
                checkConnection: false,
                checkBusy: true,
                error,
                errorMsg
                );
        }

        /// <summary>
        /// Stellt ein Access auf die Datendefinition bereit.
        /// </summary>
        /// <returns></returns>
        public void LoadDataDefinition(string version)
        {
            // Blocks the caller until loading ends. Exceptions arrive wrapped in
            // AggregateException because of Wait.
            Task.Run(async() => await LoadDataDefinitionAsync(version)).Wait();
        }

        /// <summary>
        /// Access zur Datendefinition-ZIP-Datei.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Wenn die DataDefinition nicht geladen werden kann doer bereits geladen ist.</exception>
        public virtual async Task LoadDataDefinitionAsync(string version)
        {
            DebugWriteLine($"IoService.LoadDataDefinitionAsync: DefService defined = {DataDefinitionService != null}");
            DebugWriteLine($"IoService.LoadDataDefinitionAsync: version = {version}");

            // The definition is selected by product type, product variant and the generation
            // derived from the IdentCode that CurrentDeviceValues holds at this moment.
            await DataDefinitionService.LoadFromStreamProviderAsync(
                    new ResourceStreamProviderDataDefinition(DataDefinitionService.ProductType,
                        DataDefinitionService.ProductVariant.Variant, ((DeviceIdentType)CurrentDeviceValues.IdentCode).GetGeneration()),
                    version);

            // A definition that is still not loaded afterwards is reported through ThrowMessage.
            if (!DataDefinitionService.IsLoaded)
            {
                ThrowMessage("Datendefinition (noch) nicht geladen");
            }

            DebugWriteLine($"IoService.LoadDataDefinitionAsync: loaded version = {DataDefinitionService.LoadedVersion}");
        }

        /// <summary>
        /// Zieht die aktuelle geladene DD-Version ab.
        /// </summary>
        /// <returns>Gibt die aktuelle Version der geladenen Datendefinition zurück.</returns>
        public string GetDataDefinition()
        {
            // Null when no data definition service is set.
            string result = DataDefinitionService?.LoadedVersion;
            DebugWriteLine($"Service <- GetDataDefinition: {result}");
            return result;
        }
        #endregion

        #region ApplApdu-Service public methods

        #region Direct-Methods

        protected virtual Task<AppResponse> WriteAsyncNative(byte[] header, byte[] applData)
        {
            throw new InvalidOperationException("WriteAsyncNative");
        }

        /// <summary>
        /// writes raw data to device
        /// </summary>
        /// <param name="header"></param>
        /// <param name="applData"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"/>
        public virtual async Task<AppResponse> WriteAsync(byte[] header, byte[] applData)
        {
            // Raw write through the service queue, with a connection check. WriteAsyncNative
            // throws in this class.
            return await ExecuteService<AppResponse>(
                () => WriteAsyncNative(header, applData),
                protocol: null,
                checkConnection: true,
                checkBusy: true
                );
        }
        #endregion

        #region Data object methods

        public virtual async Task<AppResponseReadDataObject> ReadDataObjectAsync(int id, DataObjectType objType)
        {
            // Throws in this class. The keep-alive probe and InvokeKeepAliveProtocol call this
            // overload, so their reads end in the exception path unless it is overridden.
            throw new NotImplementedException("ReadDataObjectAsync");
        }

        public virtual async Task<AppResponseReadDataObject> ReadDataObjectAsync(string dataObjectId)
        {
            throw new NotImplementedException("ReadDataObjectAsync");
        }

        public virtual async Task<AppResponseReadDataObject> ReadDataObjectAsync(DataObject dataObject)
        {
            throw new NotImplementedException("ReadDataObjectAsync");
        }

        [Obsolete("Andere ReadDataObjectsEventArgs-Methode benutzen")]

        public async Task<AppResponseReadDataObject> ReadDataObjectAsync(string dataObjectIdentifier, DataObjectType dataObjectType)
        {
            // The identifier text is reduced to its numeric id; the type comes from the caller,
            // not from the identifier.
            return await ReadDataObjectAsync(DataObjectHelper.GetDataObjectId(dataObjectIdentifier), dataObjectType);
        }
        /// <summary>
        /// Writes a data object of the device.
        ///
        /// Use <c>WriteDataObjectAsync(DataObjectRenlanix dataObject)</c> for full information.
        /// </summary>
        /// <param name="id">The data object id.</param>
        /// <param name="objType">The data object type.</param>
        /// <param name="value">The data object value to set.</param>
        /// <param name="userLevel">The userLevel to use (0 --> do not change).</param>
        /// <param name="password">The password to use. Default is null.</param>
        /// <returns>Service response of the operation or null.</returns>
        /// <exception cref="InvalidOperationException"/>
        /// <exception cref="NotSupportedException"/>
        public virtual async Task<AppResponseWriteDataObject> WriteDataObjectAsync(int id, DataObjectType objType, string value, int userLevel = 0, string password = null)
        {
            throw new NotImplementedException("WriteDataObjectAsync");
        }

        public virtual async Task<AppResponseWriteDataObject> WriteDataObjectAsync(DataObject dataObject)
        {
            throw new NotImplementedException("WriteDataObjectAsync");
        }

        /// <summary>
        /// Writes a data object of the device given by its identifier (for example "PRM_1234"); the
        /// id and the data object type are taken from the identifier.
        /// </summary>
        public Task<AppResponseWriteDataObject> WriteDataObjectAsync(string dataObjectIdentifier, string value, int userLevel = 0, string password = null)
        {
            return WriteDataObjectAsync(DataObjectHelper.GetDataObjectId(dataObjectIdentifier), DataObjectHelper.GetDataObjectType(dataObjectIdentifier), value, userLevel, password);
        }

        public virtual async Task<AppResponse> WriteCommandParameterAsync(int id)
        {
            throw new NotImplementedException("WriteCommandParameterAsync");
        }

        /// <summary>
        /// Cancels a requested command parameter by writing AbortExecution to it, which the target
        /// accepts while the command has not been executed yet.
        /// </summary>
        public virtual Task<AppResponseWriteDataObject> CancelCommandParameterAsync(int id)
        {
            // Writes the abort code as an invariant-culture decimal string to the parameter with
            // this id.
            return WriteDataObjectAsync(id, DataObjectType.Parameter, ((int)CommandParameterCode.AbortExecution).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endregion

        public virtual async Task<AppResponseReadDataObjectHeader> ReadDataObjectHeaderAsync(DataObjectType objType)
        {
            throw new NotImplementedException("ReadDataObjectHeaderAsync");
        }

        #region SimulationValues

        public virtual async Task<AppResponseSimulation> WriteGlobalSimulationAsync(DataObjectType objType, bool switchOn)
        {
            throw new NotImplementedException("WriteGlobalSimulationAsync");
        }

        public virtual async Task<AppResponseSimulation> WriteGlobalSimulationAsync(bool switchOn)
        {
            throw new NotImplementedException("WriteGlobalSimulationAsync");
        }

        public virtual async Task<AppResponseSimulation> WriteLocalSimulationAsync(int id, DataObjectType objType, string value = null, byte? status = default)
        {
            throw new NotImplementedException("WriteLocalSimulationAsync");
        }

        public virtual async Task<AppResponseSimulation> WriteLocalSimulationAsync(int id, DataObjectType objType, bool enable)
        {
            throw new NotImplementedException("WriteLocalSimulationAsync(id,type,enable)");
        }
        #endregion

        #region Monitoring

        public virtual async Task<AppResponse> WriteMonitoringAsync(int id, DataObjectType objType, bool enable)
        {
            throw new NotImplementedException("WriteMonitoringAsync");
        }

        public virtual async Task<AppResponse> WriteMonitoringAsync(string dataObjectId, bool enable)
        {
            throw new NotImplementedException("WriteMonitoringAsync");
        }
        #endregion
        public virtual async Task<AppResponseReadDeviceValues> ReadDeviceValuesAsync()
        {
            throw new NotImplementedException("ReadDeviceValuesAsync");
        }

        public virtual async Task<AppResponseReadDataObjects> ReadDataObjectsAsync(IEnumerable<DataObject> dataObjects, CancellationToken? cancellationToken = null, ProgressHandler progressHandle = null)
        {
            throw new NotImplementedException("ReadDataObjectsAsync");
        }

        public virtual async Task<AppResponseReadDataObjects> ReadDataObjectsAsync(DataObjectType doType, CancellationToken? cancellationToken = null, ProgressHandler progressHandle = null)
        {
            throw new NotImplementedException("ReadDataObjectsAsync");
        }

        public virtual async Task<AppResponseWriteDataObjects> WriteDataObjectsAsync(IEnumerable<DataObject> dataObjects, CancellationToken? cancellationToken = null, ProgressHandler progressHandle = null)
        {
            throw new NotImplementedException("WriteDataObjectsAsync");
        }

        public virtual async Task<AppResponseWriteDataObjects> WriteLocalSimulationsAsync(IEnumerable<DataObject> dataObjects, CancellationToken? cancellationToken = null, ProgressHandler progressHandle = null)
        {
            throw new NotImplementedException("WriteLocalSimulationsAsync");
        }

        public virtual async Task<AppResponseWriteDataObjects> WriteMonitoringsAsync(IEnumerable<DataObject> dataObjects, bool enable = false, CancellationToken? cancellationToken = null, ProgressHandler progressHandle = null)
        {
            throw new NotImplementedException("WriteMonitoringsAsync");
        }

        public virtual async Task<AppResponseUserLevel> ReadUserLevelAsync()
        {
            throw new NotImplementedException("ReadUserLevelAsync");
        }

        /// <summary>
        /// State of the password request to the authorization server; 0 while no request failed.
        /// </summary>
        public StateAuthServer StateAuthServer { get; protected set; }

        /// <summary>
        /// Authenticates at the device with the shared password of the authorization server.
        /// </summary>
        public virtual async Task<AppResponse> ActuatorAuthenticationLightAsync(string sharedPassword)
        {
            throw new NotImplementedException("ActuatorAuthenticationLightAsync");
        }

        /// <summary>
        /// True while a write over the network link is running.
        /// </summary>
        public virtual bool IsNetworkWriteAction()
        {
            throw new NotImplementedException("IsNetworkWriteAction");
        }

        /// <summary>
        /// Refreshes the login information of the device.
        /// </summary>
        public virtual async Task LoginInfoAsync()
        {
            throw new NotImplementedException("LoginInfoAsync");
        }

        public virtual async Task<AppResponseUserLevel> WriteUserLevelAsync(byte userLevel, string password)
        {
            throw new NotImplementedException("WriteUserLevelAsync");
        }

        public virtual async Task<AppResponseUserLevel> WriteLowestUserLevelAsync()
        {
            throw new NotImplementedException("WriteLowestUserLevelAsync");
        }

        public virtual async Task<AppResponseUserLevel> WriteUserLevelPasswordAsync(byte userLevel, string currentActivePassword, string newPassword)
        {
            throw new NotImplementedException("WriteUserLevelPasswordAsync");
        }

        public virtual async Task<AppResponse> WriteUserLevelValidationAsync(uint validationCode, byte userLevel)
        {
            throw new NotImplementedException("WriteUserLevelValidationAsync");
        }

        public virtual async Task<AppResponse> WriteParameterValidationAsync(uint validationCode, uint id, string value = null)
        {
            throw new NotImplementedException("WriteParameterValidationAsync");
        }

        public virtual async Task<AppResponse> WriteFunctionValidationAsync(uint validationCode, uint id)
        {
            throw new NotImplementedException("WriteFunctionValidationAsync");
        }

        public virtual async Task<AppResponseMoveCommand> WriteMoveRequestAsync()
        {
            throw new NotImplementedException("WriteMoveRequestAsync");
        }

        public virtual async Task<AppResponseMoveCommand> WriteMoveReleaseAsync()
        {
            throw new NotImplementedException("WriteMoveReleaseAsync");
        }

        public virtual async Task<AppResponseMoveCommand> WriteMoveOpenAsync()
        {
            throw new NotImplementedException("WriteMoveOpenAsync");
        }

        public virtual async Task<AppResponseMoveCommand> WriteMoveCloseAsync()
        {
            throw new NotImplementedException("WriteMoveCloseAsync");
        }

        public virtual async Task<AppResponseMoveCommand> WriteMoveStopAsync()
        {
            throw new NotImplementedException("WriteMoveStopAsync");
        }

        public virtual async Task<AppResponseMoveCommand> WriteMoveResetAsync()
        {
            throw new NotImplementedException("WriteMoveResetAsync");
        }

        public virtual async Task<AppResponseReadRtc> ReadRealTimeClockAsync()
        {
            throw new NotImplementedException("ReadRealTimeClockAsync");
        }

        public virtual async Task<AppResponse> WriteRealTimeClockAsync(DateTime rtcValue)
        {
            throw new NotImplementedException("WriteRealTimeClockAsync");
        }

        public virtual async Task<AppResponse> WriteFunctionBlockResetAsync(uint fbId)
        {
            throw new NotImplementedException("WriteFunctionBlockResetAsync");
        }

        public virtual async Task<AppResponse> WriteConnectionMonitoringAsync(bool enable)
        {
            throw new NotImplementedException("WriteConnectionMonitoringAsync");
        }

        public virtual async Task<AppResponse> WriteCopyDownloadAsync()
        {
            throw new NotImplementedException("WriteCopyDownloadAsync");
        }

        public virtual async Task<AppResponse> WriteResetAsync()
        {
            throw new NotImplementedException("WriteResetAsync");
        }

        public virtual async Task<AppResponseGetFolderListining> DirOrFileExistAsync(string path)
        {
            throw new NotImplementedException("DirOrFileExistAsync");
        }

        public virtual async Task<AppResponseGetFolderListining> ReadDirectoryInfoAsync(string dirPath = "", bool recursiveInfo = false)
        {
            throw new NotImplementedException("ReadDirectoryInfoAsync");
        }

        public virtual async Task<AppResponseReadFile> ReadFileAsync(string path, CancellationToken cancellationToken, int fileSize = -1)
        {
            throw new NotImplementedException("ReadFileAsync");
        }

        public virtual async Task<AppResponseReadFileCrc> ReadFileCrcAsync(string path)
        {
            throw new NotImplementedException("ReadFileCrcAsync");
        }

        public virtual async Task<AppResponseWriteFile> WriteFileAsync(byte[] dataToWrite, string filePath,
            CancellationToken cancellationToken)
        {
            throw new NotImplementedException("WriteFileAsync");
        }

        public virtual async Task<AppResponseWriteFile> WriteFileAsync(byte[] dataToWrite, string filePath, bool createPath, CancellationToken cancellationToken)
        {
            throw new NotImplementedException("WriteFileAsync");
        }

        public async Task<AppResponseReadFile> ReadFileAsync(string filePath)
        {
            return await ReadFileAsync(filePath, CancellationToken.None, -1);
        }

        public async Task<AppResponseWriteFile> WriteFileAsync(byte[] dataToWrite,
            string filePath)
        {
            return await WriteFileAsync(dataToWrite, filePath, CancellationToken.None);
        }

        public virtual async Task<AppResponseDeleteFile> WriteDeleteFileAsync(string filePath)
        {
            throw new NotImplementedException("WriteDeleteFileAsync");
        }

        public virtual async Task<AppResponseDeleteDirectory> WriteDeleteDirectoryAsync(string dirPath)
        {
            throw new NotImplementedException("WriteDeleteDirectoryAsync");
        }

        public virtual async Task<AppResponseCreateDirectory> WriteCreateDirectoryAsync(string dirPath)
        {
            throw new NotImplementedException("WriteCreateDirectoryAsync");
        }

        #endregion

        #region Keep-Alive
        /// <summary>
        /// Process-wide keep-alive scheduler. One static Instance with one device timer serves all
        /// IoService objects, each represented by a KeepAliveService entry with its own tick
        /// counter.
        /// </summary>
        public class KeepAlive
        {
            public static KeepAlive Instance { get; set; }

            /// <summary>
            /// Ist der KeepAlive-Service gültig?
            /// </summary>
            public static bool IsValid { get => Instance != null && AliveTimeout > 0 && _keepAliveTimer != null; }
            /// <summary>
            /// Also the divisor AliveTimeout uses to derive the timer period.
            /// </summary>
            private static readonly int TimerCounterDefault = 2; // Timer-Wiederholungen, bis ein Service abgerufen wird
            /// <summary>
            /// With the 2-tick default, the timer period becomes 6000 / 2 = 3000 ms.
            /// </summary>
            private static readonly int AliveTimeoutDefault = 6000; // Gesamt-Timeout-Zeit
            /// <summary>
            /// Shared static timer. It is null when no factory was given, which makes IsValid false
            /// and every public call return at once.
            /// </summary>
            private static IDeviceTimer _keepAliveTimer = null;
            private static IDeviceTimerFactory _deviceTimerFactory = null;

            private static int _timerTimeout = 0;
            private static int _timerCounter = TimerCounterDefault;

            public static int AliveTimeout
            {
                get => _timerTimeout * _timerCounter;
                // The setter stores the per-tick period, so AliveTimeout reads back rounded down
                // to a multiple of the tick count: 6001 gives 3000 per tick and reads back as
                // 6000.
                set => _timerTimeout = value / _timerCounter;
            }

            /// <summary>
            /// Entries for services that are connected with keep-alive on. InternUpdate changes it
            /// under _syncObject, and InternDispose clears it.
            /// </summary>
            private List<KeepAliveService> _kservices = new List<KeepAliveService>();

            private object _syncObject;

            private KeepAlive(IDeviceTimerFactory deviceTimerFactory)
            {
                _deviceTimerFactory = deviceTimerFactory;
                _syncObject = new object();
                // Needs _timerCounter already at its static default of 2, because the setter
                // divides by it.
                AliveTimeout = AliveTimeoutDefault;
                if (_deviceTimerFactory != null)
                {
                    _keepAliveTimer = _deviceTimerFactory.Create();
                    _keepAliveTimer.Elapsed += OnTimerElapsed;
                }
                DebugWriteLine("Created");
            }

            public static void Create(IDeviceTimerFactory deviceTimerFactory)
            {
                // Only the first call creates the instance; later factories are ignored.
                Instance ??= new KeepAlive(deviceTimerFactory);
            }

            public static void Dispose()
            {
                if (!IsValid)
                {
                    return;
                }
                Instance.InternDispose();
            }

            private void InternDispose()
            {
                if (!IsValid)
                {
                    return;
                }
                // Detaching and stopping the timer, then clearing Instance, makes IsValid false;
                // the next Create builds a new instance with a new timer.
                _keepAliveTimer.Elapsed -= OnTimerElapsed;
                _keepAliveTimer.StopTimer();
                _keepAliveTimer.Close();
                _kservices.Clear();
                Instance = null;
                DebugWriteLine("Disposed");
            }

            public static void Update(IIoService service)
            {
                if (!IsValid)
                {
                    return;
                }
                // The service is cast to IoService. Any other IIoService arrives as null, so only
                // the pruning and timer update run.
                Instance.InternUpdate(service as IoService);
            }

            public static void Reset(IIoService service, int resetToValue = 0)
            {
                if (!IsValid)
                {
                    return;
                }
                Instance.InternReset(service as IoService, resetToValue);
            }

            private void InternUpdate(IoService service)
            {
                if (!IsValid) { return; }

                lock (_syncObject)
                {
                    if (service != null)
                    {
                        DebugWriteLine($"Interface connected = {service.CommInterface?.IsConnected}", service);
                        // A connected service with keep-alive on gets its entry on first use, and
                        // its counter is zeroed on every call, so an Update also counts as
                        // activity.
                        if (service.EnableKeepAlive && service.CommInterface?.IsConnected == true)
                        {
                            var kserv = service.KeepAliveMember;
                            if (kserv == null)
                            {
                                kserv = new KeepAliveService(service);
                                _kservices.Add(kserv);
                            }

                            kserv.Counter = 0;
                        }
                    }
                    if (_kservices.Count < 1) { return; }

                    // Rebuilds the list without the services that turned keep-alive off or lost
                    // their connection. Dispose on such an entry clears the service's
                    // KeepAliveMember.
                    var list = new List<KeepAliveService>();
                    foreach (var kserv in _kservices)
                    {
                        if (kserv.Service.EnableKeepAlive && kserv.Service.CommInterface.IsConnected)
                        {
                            list.Add(kserv);
                        }
                        else
                        {
                            kserv.Dispose();
                        }
                    }
                    _kservices.Clear();
                    _kservices.AddRange(list);

                    // The timer runs only while at least one entry remains.
                    if (_kservices.Count > 0)
                    {
                        _keepAliveTimer.StartTimer(_timerTimeout);
                    }
                    else
                    {
                        _keepAliveTimer.StopTimer();
                    }
                }
            }

            private void InternReset(IoService service, int resetToValue = 0)
            {
                if (!IsValid || (service == null)) { return; }

                // Checked once without the lock as a quick exit, and again inside it, because
                // InternUpdate can clear KeepAliveMember in the meantime.
                if (service.KeepAliveMember == null) { return; }

                lock (_syncObject)
                {
                    if (service.KeepAliveMember != null)
                    {
                        // The counter goes back to resetToValue, 0 by default, so the next probe
                        // is again two ticks away.
                        service.KeepAliveMember.Counter = resetToValue;
                    }
                }
            }

            private void OnTimerElapsed(object sender, EventArgs e)
            {
                // Prunes first and then works on a copy, so changes to _kservices during the loop
                // do not affect this tick.
                InternUpdate(null);
                var list = new List<KeepAliveService>(_kservices);
                if (list.Count > 0)
                {
                    foreach (var kserv in list)
                    {
                        if (kserv.Service.EnableKeepAlive &&
                            kserv.Service.IsConnected &&
                            !kserv.Service.IsDisconnecting)
                        {
                            // After a reset the counter is 0. The first tick makes it 1, and the
                            // second makes it 2 and starts a probe, at about 6000 ms of silence
                            // with the defaults.
                            kserv.Counter++;
                            if (kserv.Counter >= _timerCounter)
                            {
                                kserv.Counter = 0;
                                kserv.StartKeepAlive();
                            }
                        }
                    }
                    // Restarted after each tick. When no entry remains, the timer is not
                    // restarted.
                    _keepAliveTimer.StartTimer(_timerTimeout);
                }
                else
                {
                    DebugWriteLine("*** No Device Alive ***");
                }
            }

            public static void DebugWriteLine(string msg, IoService service = null)
            {
                // Same id text as IoService.DebugWriteLine, or empty without a service.
                var id = service != null
                    ? string.IsNullOrEmpty(service.Id)
                        ? $"{service.IdNum}"
                        : $"{service.Id}/{service.IdNum}"
                    : "";
                IoLogger.Debug($"[{DateTime.Now:HH:mm:ss.fff}] IoService ({id}) - (KeepAlive): {msg}");
            }
        }

        /// <summary>
        /// Per-service entry. The constructor links it into the service's KeepAliveMember and
        /// Dispose unlinks it, so a service has at most one current entry.
        /// </summary>
        protected class KeepAliveService
        {
            public KeepAliveService(IoService service)
            {
                this.Service = service;
                this.Service.KeepAliveMember = this;
            }

            public void Dispose()
            {
                this.Service.KeepAliveMember = null;
            }

            public void StartKeepAlive()
            {
                // A finished probe task is dropped; while one is still running, no second probe
                // starts.
                if (_task != null && _task.IsCompleted)
                {
                    _task = null;
                }

                if (_task == null
                    && this.Service.EnableKeepAlive
                    && this.Service.IsConnected)
                {
                    _task = TestAsync();
                }
            }

            private async Task<bool> TestAsync()
            {
                try
                {
                    // The probe reads the extended diagnostic status parameter. An error response
                    // is turned into an exception so it shares the catch path.
                    if (!this.Service.EnableKeepAlive
                        || !this.Service.CommInterface.IsConnected)
                    {
                        return false;
                    }

                    DebugWriteLine($"-> KeepAlive Event");
                    var result = await this.Service.ReadDataObjectAsync((int)ParameterId.StatusBitForTheExtendedDiagnostic, DataObjectType.Parameter);
                    DebugWriteLine($"-> KeepAlive Response");
                    if (result.Error)
                    {
                        throw new ServiceException(result.ErrorDetails);
                    }
                }
                catch (Exception exc)
                {
                    DebugWriteLine($"Keep-Alive-Task beendet mit Fehler: {exc.Message}");
                    // A failed probe disconnects only when EnableAutoDisconnect is on. Otherwise
                    // it is only logged, and the next probe follows after two more ticks.
                    if (this.Service.EnableAutoDisconnect)
                    {
                        await this.Service.DisconnectDeviceAsync();
                    }
                }
                // Returns true for a probe that ran, even after a failure; false only when the
                // probe was skipped at the start.
                return true;
            }

            private void DebugWriteLine(string msg)
            {
                KeepAlive.DebugWriteLine(msg, this.Service);
            }

            /// <summary>
            /// Back-reference to the service, used for the flag and connection checks on each tick.
            /// </summary>
            public IoService Service;
            /// <summary>
            /// Ticks since the last activity. Update and Reset change it under the KeepAlive lock,
            /// and the timer tick increments it.
            /// </summary>
            public int Counter;
            private Task<bool> _task;
            private int _paramToResd = 1759;
        }
        #endregion
    }
}
