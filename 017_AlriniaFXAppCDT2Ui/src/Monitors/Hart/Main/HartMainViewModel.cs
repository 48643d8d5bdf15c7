/*
 * Backs a WPF monitor for a HART field device reached over a COM port. It scans an address range
 * for devices, connects to one, and offers views for parameters, process data, device identity,
 * status, universal HART commands and a cyclic process-data exchange. All bus traffic goes through
 * the shared HartApi instance. The connect path subscribes to its completion events and then
 * blocks on _backendSync until the connection handler has loaded the device's data definition.
 * Results reach the view through bound properties, and list changes made on pool threads are
 * passed to the captured dispatcher. Instances are built through CreateInstanceAsync, which runs
 * InitViews and then FindPorts before returning.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main.Messaging;
using Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Utils;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitViewModels;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Position;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Slider;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Torque;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.UInt8;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Win32;
using Alrinia.FX.App.Common.CS2.Core.HART;
using Commands = Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands;
using DataObject = Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.DataObject;
using ICommand = Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands.ICommand;
using Logger = Alrinia.Client.Modules.Utils.Common.Logic.Logger;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main
{
    /// <summary>
    ///     This class contains properties that a View can data bind to.
    ///     <para>
    ///         See http://www.galasoft.ch/mvvm
    ///     </para>
    /// </summary>
    public class HartMainViewModel : ViewModelBase, IDisposable
    {
        #region Properties discovery

        /// <summary>
        /// Toggles between starting a scan and asking a running scan to stop; see
        /// ExecuteDiscoveryCommand.
        /// </summary>
        public RelayCommand DiscoveryCommand { get; private set; }
        private ObservableCollection<DeviceItem> _deviceItems;

        /// <summary>
        /// Rows shown during a scan: every device found so far, plus one trailing row for the
        /// address being probed while the scan runs.
        /// </summary>
        public ObservableCollection<DeviceItem> DeviceItems
        {
            get => _deviceItems;
            set => SetProp(ref _deviceItems, value);
        }

        /// <summary>
        /// Caption of the discovery button. It switches to the stop text while a scan runs and back
        /// when the loop has ended.
        /// </summary>
        private string _textDiscoveryCommand = SoftwareTexts.StartDiscovery;

        public string TextDiscoveryCommand
        {
            get => _textDiscoveryCommand;
            set => SetProp(ref _textDiscoveryCommand, value);
        }

        /// <summary>
        /// Raw text of the first address to probe. It is parsed with byte.TryParse, so text that is
        /// not a number from 0 to 255 becomes 0.
        /// </summary>
        private string _textDiscoveryStartAddress;

        public string TextDiscoveryStartAddress
        {
            get => _textDiscoveryStartAddress;
            set => SetProp(ref _textDiscoveryStartAddress, value);
        }

        /// <summary>
        /// Raw text of the last address to probe. It is clamped to 63 at scan start, and the
        /// clamped value is written back so the field shows it.
        /// </summary>
        private string _textDiscoveryEndAddress;

        public string TextDiscoveryEndAddress
        {
            get => _textDiscoveryEndAddress;
            set => SetProp(ref _textDiscoveryEndAddress, value);
        }

        /// <summary>
        /// Connect retries per probed address, also read by ExecuteConnect. Values above 10 are
        /// clamped to 10 and written back.
        /// </summary>
        private string _textDiscoveryRetries;

        public string TextDiscoveryRetries
        {
            get => _textDiscoveryRetries;
            set => SetProp(ref _textDiscoveryRetries, value);
        }
        #endregion Properties discovery

        #region Discovery

        /// <summary>
        /// Creates the device list and the discovery command and sets the default scan of addresses
        /// 0 to 15 with 2 retries. The command stays enabled while a scan runs even though IsBusy
        /// is then true, so the same button can be clicked to stop the scan.
        /// </summary>
        private void InitViewModelDiscovery()
        {
            DeviceItems = new ObservableCollection<DeviceItem>();

            DiscoveryCommand = new RelayCommand(ExecuteDiscoveryCommand, () => IsNotConnectedAndNotBusy || _isDiscovering);
        
            TextDiscoveryStartAddress = "0";
            TextDiscoveryEndAddress = "15";
            TextDiscoveryRetries = "2";
        }

        /// <summary>
        /// Probes each address from start to end in turn on a pool thread, with a one-second pause
        /// after each address. A call made while a scan is running only sets _isDiscoveryStopped.
        /// The loop checks that flag before each address, so the address in progress is finished
        /// first. IsBusy, the caption and _isDiscovering are restored only after the loop has
        /// ended.
        /// </summary>
        private async void ExecuteDiscoveryCommand()
        {
            if (_isDiscovering)
            {
                Logger.DEBUG.WriteLine("Discovery stopped");
                _isDiscoveryStopped = true;
                return;
            }

            // A port text giving a number below 1 returns before any state is changed, so no busy
            // state or stop caption is left behind.
            _portNumber = DefinitionTypes.GetIntFromString(SelectedComPort);
            if (_portNumber < 1)
            {
                return;
            }

            // _lastAddedItem is cleared so the first probe of this scan starts a new row instead
            // of rewriting one from an earlier scan.
            _isDiscovering = true;
            _isDiscoveryStopped = false;

            _lastAddedItem = null;
            _selectedItem = null;
            IsBusy = true;

            TextDiscoveryCommand = SoftwareTexts.StopDiscovery;

            DeviceItems.Clear();
            // A failed parse leaves 0, so empty start, end and retry fields scan only address 0
            // with 0 retries.
            byte.TryParse(TextDiscoveryStartAddress, out byte addrStart);
            byte.TryParse(TextDiscoveryEndAddress, out byte addrEnd);
            byte.TryParse(TextDiscoveryRetries, out _discoveryRetries);
            // Example: start 20 and end 100 give end 63; start 70 and end 15 give start 15 and a
            // single probe. The cap of 63 also keeps the byte loop counter below 255, so ++i
            // cannot wrap around.
            if (addrEnd > 63)
            {
                addrEnd = 63;
                TextDiscoveryEndAddress = addrEnd.ToString();
            }
            if (addrStart > addrEnd)
            {
                addrStart = addrEnd;
                TextDiscoveryStartAddress = addrStart.ToString();
            }
            if (_discoveryRetries > 10)
            {
                _discoveryRetries = 10;
                TextDiscoveryRetries = _discoveryRetries.ToString();
            }

            await Task.Run(async () =>
            {
                Logger.DEBUG.WriteLine("Start Discovery");
                // The stop flag is read at the top of each pass. It is set from the UI thread
                // while this loop runs on the pool.
                for (byte i = addrStart; i <= addrEnd && !_isDiscoveryStopped; ++i)
                {
                    var foundDevice = await DiscoverDeviceAsync(i);
                    Logger.DEBUG.WriteLine($"Suche ... {i} -> {foundDevice}");
                    await Task.Delay(1000);
                }
                // The trailing probe row is dropped when its last address did not answer, so only
                // found devices remain listed.
                RemoveLastDeviceItemIfNotFound();

                Logger.DEBUG.WriteLine("End Discovery");
            });

            TextDiscoveryCommand = SoftwareTexts.StartDiscovery;
            IsBusy = false;
            _isDiscovering = false;
            // The command's CanExecute depends on _isDiscovering, which WPF does not observe, so a
            // requery is forced once the flag is reset.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Called by the view when the list selection changes. A non-null selection copies its
        /// address into TextDeviceAddress, which also sets the DeviceAddress used by the next
        /// connect. Clearing the selection keeps the last address.
        /// </summary>
        public void DiscoveryOnSelectionChanged(DeviceItem device)
        {
            _selectedItem = device;
            if (_selectedItem != null)
            {
                TextDeviceAddress = $"{(byte)_selectedItem.Address}";
            }
        }

        /// <summary>
        /// Probes one address and keeps the device list in step. If the newest row is a found
        /// device, or there is none, a new row is added; otherwise the unfound newest row is reused
        /// by rewriting its address. Trace for addresses 0 to 3 with a device at 2: row 0 is added,
        /// rewritten to 1, rewritten to 2 and marked found, then row 3 is added and later removed,
        /// leaving only 2.
        /// </summary>
        private async Task<bool> DiscoverDeviceAsync(int address)
        {
            Result res = Result.ServiceNoResponse;
            if (_lastAddedItem == null || _lastAddedItem.IsFound)
            {
                AddDeviceItem(address, false);
            }
            else
            {
                ChangeLastDeviceItem(address, false);
            }

            // With the debug test flag active there is no connect call. Addresses 1 and 5 are
            // reported as found and every other address as not answering.
            if (Logger.DEBUG.IsTestFlagActive(TestFlagDiscovery))
            {
                if (address == 1 || address == 5)
                {
                    res = Result.Ok;
                }
            }
            else
            {
                res = await HartApi.ConnectAsync(_portNumber, (byte)address, _discoveryRetries);
            }

            var isFound = res == Result.Ok;
            if (isFound)
            {
                // Passing -1 keeps the row's address and only marks it found, with the discovered
                // status text.
                ChangeLastDeviceItem(-1, true);
                // The probe connection is closed before the next address is tried, followed by a
                // 300 ms pause; the disconnect result is not checked.
                await HartApi.DisconnectAsync();
                await Task.Delay(300);
            }

            return isFound;
        }

        /// <summary>
        /// Creates a row in the searching state and queues its insertion on the dispatcher, since
        /// this runs on the scan's pool thread. _lastAddedItem is set at once, before the queued
        /// insertion has run, so the next probe can already rewrite the row.
        /// </summary>
        private DeviceItem AddDeviceItem(int address, bool isFound)
        {
            var device = new DeviceItem(address, isFound)
            {
                Status = SoftwareTexts.SearchContextMenuAction
            };
            _dispatcher.BeginInvoke((Action)delegate
            {
                DeviceItems.Add(device);
            });
            _lastAddedItem = device;
            return device;
        }

        /// <summary>
        /// Rewrites the newest row in place; an address below 0 leaves its address unchanged. Does
        /// nothing when no row has been added in this scan.
        /// </summary>
        private void ChangeLastDeviceItem(int address, bool isFound)
        {
            if (_lastAddedItem == null)
            {
                return;
            }

            if (address >= 0)
            {
                _lastAddedItem.Address = address;
            }

            _lastAddedItem.IsFound = isFound;
            _lastAddedItem.Status = isFound ? SoftwareTexts.T_Fieldbus_Discovered : SoftwareTexts.SearchContextMenuAction;
        }

        /// <summary>
        /// Removal is queued on the dispatcher because this is called from the scan's pool thread.
        /// </summary>
        private void RemoveLastDeviceItemIfNotFound()
        {
            if (_lastAddedItem != null && _lastAddedItem.IsFound == false)
            {
                _dispatcher.BeginInvoke((Action)delegate
                {
                    DeviceItems.Remove(_lastAddedItem);
                });
            }
        }

        /// <summary>
        /// Name of the debug test flag that turns probes into the simulated answers described in
        /// DiscoverDeviceAsync.
        /// </summary>
        private const string TestFlagDiscovery = "HART_Discovery";

        /// <summary>
        /// Newest row of the current scan, reused while its address stays unanswered; reset at each
        /// scan start.
        /// </summary>
        private DeviceItem _lastAddedItem;
        /// <summary>
        /// Set from the view selection and cleared at each scan start.
        /// </summary>
        private DeviceItem _selectedItem;
        /// <summary>
        /// True from scan start until the loop has ended. It also decides whether the discovery
        /// command starts a scan or stops one.
        /// </summary>
        private bool _isDiscovering;
        /// <summary>
        /// Stop request read by the scan loop before each address.
        /// </summary>
        private bool _isDiscoveryStopped;
        /// <summary>
        /// Port number parsed from SelectedComPort at scan start and used for every probe of that
        /// scan.
        /// </summary>
        private int _portNumber;
        /// <summary>
        /// Retry count passed to every probe of the current scan, at most 10.
        /// </summary>
        private byte _discoveryRetries;
        #endregion Discovery

        #region Properties main

        /// <summary>
        /// Runs the command of the tree item passed as parameter. It is enabled by connection state
        /// alone.
        /// </summary>
        public RelayCommand<HartCmdTreeViewItem> CmdExecuteCommand { get; private set; }
        /// <summary>
        /// Connects when HartApi reports no connection and disconnects otherwise; see
        /// ExecuteConnect.
        /// </summary>
        public RelayCommand ConnectCommand { get; private set; }
        public RelayCommand ShowOpenDlgCommand { get; private set; }

        /// <summary>
        /// When true, the cycle loop reconnects after the connection is lost instead of ending, and
        /// the error counters are shown in the cycle text.
        /// </summary>
        public bool EnableTestAutoReConnection
        {
            get => _enableTestAutoReConnection;
            set => SetProp(ref _enableTestAutoReConnection, value);
        }
        private bool _enableTestAutoReConnection = true;

        /// <summary>
        /// Supplies the user level that unlocks extra views. It is also passed to the data
        /// definition service that is loaded after connecting.
        /// </summary>
        private readonly IUserInfoManager _userInfoManager;
        private IHartMonitorSettings _newProjectSettings;
        /// <summary>
        /// Records whether the current connect came from the connect button. The connection handler
        /// refreshes the output controls only when it did not, as after an automatic reconnect.
        /// </summary>
        private bool IsConnectionFromCommand;
        /// <summary>
        /// Dispatcher of the thread that built the instance. All bound list changes made on pool
        /// threads are queued or invoked on it.
        /// </summary>
        private Dispatcher _dispatcher;
        /// <summary>
        /// Application settings; the last port that connected is stored here and picked again by
        /// FindPorts.
        /// </summary>
        private CDT2Settings _cdt2Settings;

        private ObservableCollection<ComPortItem> _portItems;
        public ObservableCollection<ComPortItem> ComPortItems
        {
            get => _portItems;
            set => SetProp(ref _portItems, value);
        }

        private bool _hasCommandStatusResponseError;
        /// <summary>
        /// True when the last completed command returned a nonzero command-specific response code.
        /// </summary>
        public bool HasCommandStatusResponseError
        {
            get => _hasCommandStatusResponseError;
            set => SetProp(ref _hasCommandStatusResponseError, value);
        }

        private bool _hasCommandStatusDeviceError;
        /// <summary>
        /// True when the last completed command reported a nonzero device status byte.
        /// </summary>
        public bool HasCommandStatusDeviceError
        {
            get => _hasCommandStatusDeviceError;
            set => SetProp(ref _hasCommandStatusDeviceError, value);
        }

        private bool _hasCommandStatusResultError;
        /// <summary>
        /// Set by WriteResult for any result whose numeric value is not 0.
        /// </summary>
        public bool HasCommandStatusResultError
        {
            get => _hasCommandStatusResultError;
            set => SetProp(ref _hasCommandStatusResultError, value);
        }

        private bool _isBusy;
        /// <summary>
        /// Setting it also raises change notifications for BusyVisibility and both combined flags.
        /// The value assigned to those flags is ignored, because their setters only notify and
        /// refresh command states.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                SetProp(ref _isBusy, value);
                RaisePropertyChanged(nameof(BusyVisibility));
                IsConnectedAndNotBusy = true;
                IsNotConnectedAndNotBusy = true;
            }
        }

        public Visibility BusyVisibility => _isBusy ? Visibility.Visible : Visibility.Collapsed;

        private bool _isConnected;
        /// <summary>
        /// The private setter also updates both connection texts and the combined flags. On an
        /// actual change it clears the parameter and process-data selections, waiting synchronously
        /// for SetupDataObjects(true); the connection handlers set it through the dispatcher.
        /// </summary>
        public bool IsConnected
        {
            get => _isConnected;
            private set
            {
                var isChanged = value != _isConnected;
                SetProp(ref _isConnected, value);
                IsConnectedAndNotBusy = true;
                IsNotConnectedAndNotBusy = true;
                TextConnection = value ? SoftwareTexts.T_LangzeitaufzeichnungNeu_Connected_4141 : SoftwareTexts.T_HART_Disconnected_4467;
                TextDoConnect = value ? SoftwareTexts.T_HART_Disconnect_4486 : SoftwareTexts.T_ConnectDialog_Connect_245;
                if (isChanged)
                { 
                    // Only the deselect step runs here. After a successful connect the connection
                    // handler rebuilds the lists themselves.
                    SetupDataObjects(true).Wait();
                }
            }
        }

        /// <summary>
        /// The setter is only a notification trigger: it raises the change and refreshes CanExecute
        /// of the send command and both universal data commands. It uses CmdExecuteCommand
        /// directly, which the constructor creates before any caller can reach this setter.
        /// </summary>
        public bool IsConnectedAndNotBusy
        {
            get => IsConnected && !_isBusy;
            set
            {
                RaisePropertyChanged(() => IsConnectedAndNotBusy);
                CmdExecuteCommand.RaiseCanExecuteChanged();
                ReadUniversalHartDataCommand?.RaiseCanExecuteChanged();
                WriteUniversalHartDataCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The setter only raises the change notification; the value is computed from IsConnected
        /// and the busy flag.
        /// </summary>
        public bool IsNotConnectedAndNotBusy
        {
            get => !IsConnected && !_isBusy;
            set => RaisePropertyChanged(() => IsNotConnectedAndNotBusy);
        }

        private string _selectedValuePort;
        /// <summary>
        /// Port name as shown in the port list. GetIntFromString turns it into a port number for
        /// scans and connects, and every change is logged.
        /// </summary>
        public string SelectedComPort
        {
            get => _selectedValuePort;
            set
            {
                SetProp(ref _selectedValuePort, value);
                WriteLog("Port = " + value + "\\n");
            }
        }
        private string _textCommandStatusResponse;
        public string TextCommandStatusResponse
        {
            get => _textCommandStatusResponse;
            set => SetProp(ref _textCommandStatusResponse, value);
        }

        private string _textCommandStatusDevice;
        public string TextCommandStatusDevice
        {
            get => _textCommandStatusDevice;
            set => SetProp(ref _textCommandStatusDevice, value);
        }

        private string _textCommandStatusDeviceDetail;
        public string TextCommandStatusDeviceDetail
        {
            get => _textCommandStatusDeviceDetail;
            set => SetProp(ref _textCommandStatusDeviceDetail, value);
        }

        private string _textCommandStatusResult;
        public string TextCommandStatusResult
        {
            get => _textCommandStatusResult;
            set => SetProp(ref _textCommandStatusResult, value);
        }

        private string _textConnection;
        public string TextConnection
        {
            get => _textConnection;
            set => SetProp(ref _textConnection, value);
        }

        private string _textDoConnect;
        public string TextDoConnect
        {
            get => _textDoConnect;
            set => SetProp(ref _textDoConnect, value);
        }

        private string _textOutput;
        public string TextOutput
        {
            get => _textOutput;
            set => SetProp(ref _textOutput, value);
        }

        private string _textReadParameterValue;
        public string TextReadParameterValue
        {
            get => _textReadParameterValue;
            set => SetProp(ref _textReadParameterValue, value);
        }

        private string _textReadParameterDescription;
        public string TextReadParameterDescription
        {
            get => _textReadParameterDescription;
            set => SetProp(ref _textReadParameterDescription, value);
        }

        private string _textReadProcDataValue;
        public string TextReadProcDataValue
        {
            get => _textReadProcDataValue;
            set => SetProp(ref _textReadProcDataValue, value);
        }

        private string _textReadProcDataDescription;
        public string TextReadProcDataDescription
        {
            get => _textReadProcDataDescription;
            set => SetProp(ref _textReadProcDataDescription, value);
        }
        private string _textDeviceAddress;
        /// <summary>
        /// Also parses the text into DeviceAddress. Text that is not a byte value sets it to 0, so
        /// an invalid entry connects to address 0.
        /// </summary>
        public string TextDeviceAddress
        {
            get => _textDeviceAddress;
            set
            {
                SetProp(ref _textDeviceAddress, value);
                byte.TryParse(value, out _deviceAddress);
            }
        }

        private byte _deviceAddress;
        public byte DeviceAddress => _deviceAddress;

        private string _textStatus;
        public string TextStatus
        {
            get => _textStatus;
            set => SetProp(ref _textStatus, value);
        }

        /// <summary>
        /// Every call goes to HartApi.Instance, so connection state and event subscriptions live on
        /// that shared object and not on this view model.
        /// </summary>
        private static HartApi HartApi => HartApi.Instance;

        private DataDefinitionServiceRenlanix _dataDefinitionService;

        /// <summary>
        /// Created on first read with ProductType.A and no user manager, so the getter never
        /// returns null. After a successful connect the connection handler replaces it with a
        /// service loaded from the device's definition.
        /// </summary>
        public DataDefinitionServiceRenlanix DataDefinitionService
        {
            get
            {
                return _dataDefinitionService ?? (_dataDefinitionService = new DataDefinitionServiceRenlanix(ProductType.A, null));
            }

            private set
            {
                _dataDefinitionService = value;
            }
        }

        /// <summary>
        /// Starts signalled. ExecuteConnect resets it before connecting and then waits on a pool
        /// thread until the connection handler sets it again. ExecuteConnect therefore returns only
        /// after the definition has been loaded or the connect has failed.
        /// </summary>
        private readonly ManualResetEvent _backendSync = new ManualResetEvent(true);

        /// <summary>
        /// Initializes a new instance of the HartMainViewModel class.
        /// </summary>
        public HartMainViewModel(IUserInfoManager userInfoManager)
        {
            // The dispatcher of the constructing thread is captured here. The instance must
            // therefore be created on the UI thread for the queued list updates to reach the view.
            _dispatcher = Dispatcher.CurrentDispatcher;
            _userInfoManager = userInfoManager;

            ShowOpenDlgCommand = new RelayCommand(ExecuteShowOpenDlg);
            // The send command uses the overload that checks the connection only; the other
            // commands also require not busy.
            CmdExecuteCommand = new RelayCommand<HartCmdTreeViewItem>(ExecuteCmdExecuteCommand, CanExecuteSend);
            ConnectCommand = new RelayCommand(ExecuteConnectCommand);

            Messenger.Default.Register<MessageExample>(this, MessageExample);

            // Settings come from the application-wide locator and must exist by the time the
            // instance is built.
            _cdt2Settings = ViewModelLocator.Instance.Settings;
        }

        /// <summary>
        /// Builds every sub-view in a fixed order: command tree, universal data, status, process
        /// data, device info, data objects, commands, discovery and log. Process-data setup reads
        /// DataDefinitionService, whose getter creates it on first use. The final IsConnected =
        /// false is not a change, because the field is already false, so it only sets the
        /// connection texts and does not call SetupDataObjects.
        /// </summary>
        private async Task InitViews()
        {
            TextDeviceAddress = "0";

            InitCommandTreeView();

            // A user level of 5 or above unlocks the data-object, log and process-data views.
            // Lower levels keep them at their default of false.
            if (_userInfoManager.UserLevelSubject.GetSubject("InitViews").Value.Level >= 5)
            {
                IsViewDataObjEnabled = true;
                IsViewLogEnabled = true;
                IsViewProcDataEnabled = true;
            }

            InitViewModelUniData();
            InitViewModelDevStatus();
            await InitViewModelProcDataAsync();
            InitViewModelDevInfo();
            try
            {
                await InitViewModelDataObjAsync();
            }
            catch (Exception)
            {
                throw;
            }

            InitViewModelHartCmd();
            InitViewModelDiscovery();
            InitViewModelLog();
            // Setting IsBusy here refreshes every command's enabled state once all commands exist.
            IsBusy = false;
            IsConnected = false;
        }

        /// <summary>
        /// Cleans this up..
        /// </summary>
        public async void Dispose()
        {
            // Dispose is async void, so the caller does not wait for the disconnect to finish. The
            // disconnection handler is removed before disconnecting, so it does not run for this
            // instance afterwards.
            Messenger.Default.Unregister<MessageExample>(this, MessageExample);

            // Only an open connection is closed. Clearing cycle mode makes a running loop stop at
            // its next check.
            if (HartApi.IsConnected)
            {
                IsInCycleMode = false;
                HartApi.DisconnectionCompletedEvent -= HartApi_DisconnectionCompletedEvent;
                await HartApi.DisconnectAsync();
            }
            _newProjectSettings = null;
        }

        /// <summary>
        /// Overload for the tree-item command: connection is enough, and busy state is not checked.
        /// </summary>
        private bool CanExecuteSend(HartCmdTreeViewItem o)
        {
            return IsConnected;
        }

        /// <summary>
        /// Overload for the plain commands: connected and not busy.
        /// </summary>
        private bool CanExecuteSend()
        {
            return IsConnected && !IsBusy;
        }

        private void MessageExample(MessageExample obj)
        {
        }

        /// <summary>
        /// Starts the connect without awaiting it; the outcome is shown through the status and
        /// result texts.
        /// </summary>
        private void ExecuteConnectCommand()
        {
            ExecuteConnect(true);
        }

        /// <summary>
        /// Toggles the connection. When HartApi is connected it closes it. Otherwise it subscribes
        /// the completion handlers, connects on a pool thread and then waits on _backendSync, which
        /// the connection handler sets once setup is done. It returns the connect result, or Ok for
        /// a disconnect, and also shows it. The cycle loop calls it for automatic reconnects with
        /// fromConnectCommand false.
        /// </summary>
        private async Task<Result> ExecuteConnect(bool fromConnectCommand = false)
        {
            // The result display is reset to Ok before the attempt, and res stays Ok when the
            // disconnect branch runs.
            var res = WriteResult(Result.Ok);

            SetBusy();

            // Retries are taken from the discovery retry field with the same cap of 10 as a scan.
            byte.TryParse(TextDiscoveryRetries, out byte retries);
            if (retries > 10)
            {
                retries = 10;
                TextDiscoveryRetries = retries.ToString();
            }

            IsConnectionFromCommand = fromConnectCommand;

            WriteLog($"==> Verbindungswechsel starten mit Device-Adresse '{DeviceAddress}', Versuche = {retries}");

            string msg;
            if (HartApi.IsConnected)
            {
                msg = SoftwareTexts.T_HART_Disconnect_4486 + "...";

                await CloseConnectionAsync(fromConnectCommand);
            }
            else
            {
                msg = SoftwareTexts.T_ConnectDialog_Connect_245 + "...";

                // Reset before the connect starts, so the later wait blocks until the connection
                // handler signals, even if that handler runs before the wait begins.
                _backendSync.Reset();
                // Each handler is removed before it is added, so repeated connects keep a single
                // subscription. The connection handler also removes itself when it runs.
                HartApi.ConnectionCompletedEvent -= HartApi_ConnectionCompletedEvent;
                HartApi.ConnectionCompletedEvent += HartApi_ConnectionCompletedEvent;
                HartApi.CommandCompletedEvent -= HartApi_CommandCompletedEvent;
                HartApi.CommandCompletedEvent += HartApi_CommandCompletedEvent;
                HartApi.RequestDataObjectUpdateEvent -= HartApi_RequestDataObjectStringsEvent;
                HartApi.RequestDataObjectUpdateEvent += HartApi_RequestDataObjectStringsEvent;

                int sel = DefinitionTypes.GetIntFromString(SelectedComPort);
                await Task.Run(async () => { res = await HartApi.ConnectAsync(sel, DeviceAddress, retries); });
                // Waiting on a pool thread keeps the UI thread free while the connection handler
                // loads the definition and dispatches its updates.
                await Task.Run(() => { _backendSync.WaitOne(); });
            }

            WriteLog("==> Verbindungswechsel beendet");
            ResetBusy();
            WriteResult(res);
            WriteStatus($"{msg} - {res}");
            return res;
        }

        private void ExecuteShowOpenDlg()
        {
        }

        /// <summary>
        /// One-shot handler for a connect started by ExecuteConnect. On success it stores the port,
        /// reads the data object PRM_2761, loads a new DataDefinitionService from that object's
        /// value string, and rebuilds the process-data controls and data-object lists. On failure
        /// it only logs the result. Both paths set _backendSync so the waiting ExecuteConnect
        /// continues, then IsConnected is set on the dispatcher.
        /// </summary>
        private async void HartApi_ConnectionCompletedEvent(object sender, HartCoreEventArgs e)
        {
            var sb = new StringBuilder();
            HartApi.ConnectionCompletedEvent -= HartApi_ConnectionCompletedEvent;
            ConnectionInfo info = HartApi.ConnectionInfo;
            if (info.Result == Result.Ok && info.Status == ConnectionStatus.IsConnected)
            {
                // Only a port that has actually connected is stored for the next start.
                _cdt2Settings.UserSettings.HartMonitorComPort = SelectedComPort;
                sb.Append(SoftwareTexts.T_HartMainViewModel_ConnectionEstablishedWith + " ");
                // The device ID text joins "0x" with the manufacturer ID and the device ID, each
                // passed through Converter.LittleToBigEndian. It is then matched by substring
                // against two fixed prefixes to pick a label, and anything else gets the unknown
                // text.
                string deviceId = "0x" + Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Utils.Converter.LittleToBigEndian(info.ManufacturerId.ToString()) +
                                  Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Utils.Converter.LittleToBigEndian(info.DeviceId.ToString());
                sb.Append("Device-ID: " + deviceId + " ");
                if (deviceId.Contains("0xE2B5"))
                    sb.Append("(PRIDATRA)");
                else if (deviceId.Contains("0xE1FD"))
                    sb.Append("(ALRINIA)");
                else
                    sb.Append("(" + SoftwareTexts.T_DataObjectState_Unknown + ")");

                await Task.Run(async () =>
                {
                    try
                    {
                        var dataObj = await ReadDataObjectAsync("PRM_2761");

                        // Unlike the lazily created service, this one receives the user info
                        // manager.
                        DataDefinitionService = new DataDefinitionServiceRenlanix(ProductType.A, _userInfoManager);

                        await DataDefinitionService.LoadFromStreamProviderAsync(new ResourceStreamProviderDataDefinition(), dataObj.ValueString,
                            false);
                        await SetupProcDataDataDef();
                        await SetupDataObjects();
                    }
                    catch (Exception ex)
                    {
                        // A failed setup is shown instead of escaping this async void handler,
                        // which runs on a pool thread and would end the app.
                        _dispatcher.BeginInvoke((Action)delegate
                        {
                            MessageBox.Show(ex.Message, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                        });
                    }
                    finally
                    {
                        // The sync event is released on every path, a failed setup included.
                        // ExecuteConnect waits for it, so a path that skipped the release would
                        // leave ExecuteConnect waiting.
                        _backendSync.Set();
                    }
                });
            }
            else
            {
                sb.Append($"{SoftwareTexts.T_HartMainViewModel_NoConnectionEstablished}: {e.Result}");
                // The failure path signals at once, since no definition is loaded.
                _backendSync.Set();
            }

            // IsConnected is set on the dispatcher because its setter waits on SetupDataObjects,
            // which itself invokes on the dispatcher.
            await _dispatcher.BeginInvoke((Action)delegate
            {
                IsConnected = info.Status == ConnectionStatus.IsConnected;
            });
            // After an automatic reconnect the output controls are refreshed from Command128's
            // values; a connect from the button skips this.
            if (!IsConnectionFromCommand)
            {
                UpdateProcDataOutViewModels();
            }
            WriteLog($"{sb}");
            WriteStatus($"{e.Result} - {(IsConnected ? SoftwareTexts.T_LangzeitaufzeichnungNeu_Connected_4141 : SoftwareTexts.T_HART_Disconnected_4467)}");
        }

        /// <summary>
        /// One-shot handler for a disconnect started through CloseConnectionAsync. It also drops
        /// the command-completion handler, which ExecuteConnect adds again on the next connect, and
        /// marks the view disconnected on the dispatcher.
        /// </summary>
        private void HartApi_DisconnectionCompletedEvent(object sender, HartCoreEventArgs e)
        {
            HartApi.DisconnectionCompletedEvent -= HartApi_DisconnectionCompletedEvent;
            HartApi.CommandCompletedEvent -= HartApi_CommandCompletedEvent;

            _dispatcher.BeginInvoke((Action)delegate
            {
                IsConnected = false;
            });
            WriteLog("HART-Verbindung wurde getrennt");
            WriteStatus($"{e.Result} - {SoftwareTexts.T_HART_Disconnected_4467}");
        }

        /// <summary>
        /// Runs after every HART command. It shows the response code and device status byte in hex,
        /// for example 0 as 00H and 32 as 20H, and raises error flags for nonzero values. It then
        /// either closes the connection on a failed result or passes reads by command 160 or 162 to
        /// their display handlers.
        /// </summary>
        private async void HartApi_CommandCompletedEvent(object sender, HartCoreEventArgs e)
        {
            var ci = HartApi.CommandInfo;
            TextCommandStatusResponse = $"{ci.CmdSpecRspCode:X2}H";
            HasCommandStatusResponseError = ci.CmdSpecRspCode != 0;

            TextCommandStatusDevice = $"{ci.DeviceStatus:X2}H";
            HasCommandStatusDeviceError = ci.DeviceStatus != 0;

            SetTextCommandStatusDeviceDetail(ci.DeviceStatus);

            WriteResult(ci.Result);

            // Any failed command closes the connection without the extra cleanup done for the
            // connect button. A running cycle loop then sees IsConnected false and reconnects if
            // auto-reconnect is on.
            if (ci.Result != Result.Ok)
            {
                // IsErrorCounting makes CycleErrorChanges count transitions into error, not each
                // error. The sequence ok, error, error, ok, error gives 2, because each successful
                // command clears the flag below.
                if (!IsErrorCounting)
                {
                    CycleErrorChanges++;
                    IsErrorCounting = true;
                }
                WriteLog($"Error = {ci.Result}, ok/error changes = {CycleErrorChanges}, errors = {CycleErrorCounter}");
                WriteLog($"Error = {ci.Result}, Close Connection");

                await CloseConnectionAsync(false);
                return;
            }

            IsErrorCounting = false;

            switch (ci.CommandId)
            {
                case 160: // Read parameter
                    {
                        ReadParameterCompletedEvent(sender, e);
                        break;
                    }

                case 162: // Read process data
                    {
                        ReadProcDataCompletedEvent(sender, e);
                        break;
                    }
                // Any other command only updates the status text with the event's result.
                default:
                    {
                        // Debug output 
                        var sb = new StringBuilder();
                        for (int i = 0; i < ci.ResponseBytesCount; i++)
                        {
                            sb.Append($" {ci.ResponseBytes[i]:X2}");
                        }

                        if (ci.CommandValuesIn.Count > 0)
                        {
                            sb.Append(" // In: ");
                            foreach (CommandValue cv in ci.CommandValuesIn)
                            {
                                sb.Append(cv.Name + " = " + cv.Value + " (" + cv.Type + "), ");
                            }
                        }

                        if (ci.CommandValuesOut.Count > 0)
                        {
                            sb.Append(" // Out: ");
                            foreach (CommandValue cv in ci.CommandValuesOut)
                            {
                                sb.Append(cv.Name + " = " + cv.Value + " (" + cv.Type + "), ");
                            }
                        }

                        WriteStatus($"{e.Result}");
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows the description and value with unit of the data object that command 160 leaves in
        /// HartApi.CommandInfo.
        /// </summary>
        private void ReadParameterCompletedEvent(object sender, HartCoreEventArgs e)
        {
            if (sender == null)
            {
                throw new ArgumentNullException(nameof(sender));
            }

            DataObject dataObject = HartApi.CommandInfo.DataObject;
            TextReadParameterDescription = dataObject.Description;
            TextReadParameterValue = dataObject.ValueUnitString;
            WriteStatus(e.Result.ToString());
        }

        /// <summary>
        /// Shows the description and value with unit of the data object that command 162 leaves in
        /// HartApi.CommandInfo.
        /// </summary>
        private void ReadProcDataCompletedEvent(object sender, HartCoreEventArgs e)
        {
            if (sender == null)
            {
                throw new ArgumentNullException(nameof(sender));
            }

            DataObject dataObject = HartApi.CommandInfo.DataObject;
            TextReadProcDataDescription = dataObject.Description;
            TextReadProcDataValue = dataObject.ValueUnitString;
            WriteStatus(e.Result.ToString());
        }

        /// <summary>
        /// Answers HartApi's request to fill a data object's strings from the current
        /// DataDefinitionService. It uses the event's command info when present and the shared
        /// CommandInfo otherwise.
        /// </summary>
        private void HartApi_RequestDataObjectStringsEvent(object sender, HartCoreEventArgs e)
        {
            DataObject dataObject = (e.CommandInfo ?? HartApi.CommandInfo).DataObject;
            DefinitionTypes.FillDataObject(dataObject, DataDefinitionService);
        }

        /// <summary>
        /// Rebuilds the port list and selects a port. The name saved after the last successful
        /// connect is used when the list contains it, compared ignoring case; otherwise the first
        /// port is used. With no ports found SelectedComPort stays empty.
        /// </summary>
        private void FindPorts()
        {
            string con = _cdt2Settings.UserSettings.HartMonitorComPort;
            SelectedComPort = string.Empty;
            ComPortItems?.Clear();
            ComPortItems = new ObservableCollection<ComPortItem>(ComPortItem.FindComPortItems());
            if (ComPortItems.Count > 0)
            {
                if (!string.IsNullOrEmpty(con))
                {
                    foreach (var port in ComPortItems)
                    {
                        if (port.Name.Equals(con, StringComparison.OrdinalIgnoreCase))
                        {
                            // The saved spelling of the name is selected, not the list entry's
                            // spelling.
                            SelectedComPort = con;
                            break;
                        }
                    }
                }

                if (string.IsNullOrEmpty(SelectedComPort))
                {
                    SelectedComPort = ComPortItems.ElementAt(0).Name;
                }
            }
        }

        /// <summary>
        /// Subscribes the one-shot disconnection handler, then disconnects. A call from the connect
        /// button first clears the output values, refreshes the output controls, stops a running
        /// cycle by sending Command128 with a null argument, and resets the cycle counters. Calls
        /// from the command error path skip that block, so outputs and cycle state survive for an
        /// automatic reconnect. Input values are cleared in both cases.
        /// </summary>
        private async Task CloseConnectionAsync(bool fromConnectCommand)
        {
            HartApi.DisconnectionCompletedEvent -= HartApi_DisconnectionCompletedEvent;
            HartApi.DisconnectionCompletedEvent += HartApi_DisconnectionCompletedEvent;
            if (fromConnectCommand)
            {
                ClearProcOutputData();
                UpdateProcDataOutViewModels();
                if (IsInCycleMode) // Stop Cycle Mode
                {
                    await Commands.Command<Command128>.Instance.ExecuteAsync(null);
                }
                TextCycleCounter = string.Empty;
                TextCycleErrorCounter = string.Empty;
                CycleErrorCounter = CycleErrorChanges = 0;
                IsInCycleMode = false;
            }

            ClearProcInputData();
            await HartApi.DisconnectAsync();
        }

        /// <summary>
        /// Empties every output value of Command130, the values shown by the input controls.
        /// </summary>
        private void ClearProcInputData()
        {
            for (int i = 0; i < Commands.Command<Command130>.Instance.CommandValuesOut.Count; i++)
            {
                Commands.Command<Command130>.Instance.CommandValuesOut[i].Value = string.Empty;
            }
        }

        /// <summary>
        /// Empties every output value of Command128, the values shown by the output controls.
        /// </summary>
        private void ClearProcOutputData()
        {
            for (int i = 0; i < Commands.Command<Command128>.Instance.CommandValuesOut.Count; i++)
            {
                Commands.Command<Command128>.Instance.CommandValuesOut[i].Value = string.Empty;
            }
        }

        private void ResetBusy()
        {
            IsBusy = false;
        }

        private void SetBusy()
        {
            IsBusy = true;
        }

        /// <summary>
        /// Writes to the debug logger with the current time as HH:mm:ss.fff in brackets in front of
        /// the text.
        /// </summary>
        private void WriteLog(string text)
        {
            Logger.DEBUG.WriteLine($"[{DateTime.Now:HH:mm:ss.fff}] {text}");
        }

        private void WriteStatus(string text)
        {
            TextStatus = text;
        }

        /// <summary>
        /// Shows the result name and flags an error for any result whose numeric value is not 0. It
        /// returns the result so calls can be chained.
        /// </summary>
        private Result WriteResult(Result result)
        {
            TextCommandStatusResult = result.ToString();
            HasCommandStatusResultError = (uint)result != 0;
            return result;
        }

        private void SetTextCommandStatusDeviceDetail(byte value)
        {
            TextCommandStatusDeviceDetail = Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Converter.DeviceStatusToBitsText(value);
        }

        /// <summary>
        /// Wraps MvvmLight's Set so the calling property's name comes from CallerMemberName. The
        /// change is raised only when the value differs.
        /// </summary>
        private void SetProp<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            Set(propertyName, ref field, value);
        }

        /// <summary>
        /// The views are built first, then the ports are found and one is selected.
        /// </summary>
        private async Task InitializeViewModel()
        {
            await InitViews();
            FindPorts();
        }

        /// <summary>
        /// The constructor alone leaves most commands and collections null, so this is the way to
        /// get a fully initialised instance. A null user manager is rejected up front because
        /// InitViews reads its user level.
        /// </summary>
        public static async Task<ViewModelBase> CreateInstanceAsync(IUserInfoManager permissionServiceUserInfoManager)
        {
            if (permissionServiceUserInfoManager == null)
            {
                throw new ArgumentNullException(nameof(permissionServiceUserInfoManager));
            }

            var hartViewModel = new HartMainViewModel(permissionServiceUserInfoManager);
            await hartViewModel.InitializeViewModel();
            return hartViewModel;
        }
        #endregion Properties main

        #region DataObjects Parameter and Process-Data

        public RelayCommand ReadParameterCommand { get; private set; }
        public RelayCommand ReadProcDataCommand { get; private set; }
        public RelayCommand WriteParameterCommand { get; private set; }

        /// <summary>
        /// Switched on by a user level of 5 or above in InitViews.
        /// </summary>
        public bool IsViewDataObjEnabled
        {
            get => _isViewDataObjEnabled;
            set => SetProp(ref _isViewDataObjEnabled, value);
        }

        private bool _isViewDataObjEnabled;

        /// <summary>
        /// Parameters of the current data definition, rebuilt by SetupDataObjects.
        /// </summary>
        public ObservableCollectionEx<UiDataObject> Parameter
        {
            get => _parameter;
            set => SetProp(ref _parameter, value);
        }

        private ObservableCollectionEx<UiDataObject> _parameter;

        /// <summary>
        /// Process-data objects of the current data definition, rebuilt by SetupDataObjects.
        /// </summary>
        public ObservableCollectionEx<UiDataObject> ProcData
        {
            get => _procData;
            set => SetProp(ref _procData, value);
        }

        private ObservableCollectionEx<UiDataObject> _procData;

        public UiDataObject SelectedParameter
        {
            get => _selectedParameter;
            set => SetProp(ref _selectedParameter, value);
        }

        private UiDataObject _selectedParameter;

        public UiDataObject SelectedProcData
        {
            get => _selectedProcData;
            set => SetProp(ref _selectedProcData, value);
        }

        private UiDataObject _selectedProcData;

        /// <summary>
        /// Creates the lists through their fields, so no change notification is raised. It then
        /// creates the commands and fills the lists once from the lazily created definition
        /// service.
        /// </summary>
        private async Task InitViewModelDataObjAsync()
        {
            _parameter = new ObservableCollectionEx<UiDataObject>();
            _procData = new ObservableCollectionEx<UiDataObject>();

            ReadParameterCommand = new RelayCommand(ExecuteReadParameterCommand, CanExecuteParameter);
            ReadProcDataCommand = new RelayCommand(ExecuteReadProcDataCommand, CanExecuteProcData);
            WriteParameterCommand = new RelayCommand(ExecuteWriteParameterCommand, CanExecuteParameter);

            await SetupDataObjects();
        }

        /// <summary>
        /// Parameter read and write need a connection and a selected parameter.
        /// </summary>
        private bool CanExecuteParameter()
        {
            return IsConnected && SelectedParameter != null;
        }

        private bool CanExecuteProcData()
        {
            return IsConnected && SelectedProcData != null;
        }

        /// <summary>
        /// Reads the selected parameter. On success its raw value goes into the row's read view
        /// model and its value with unit into the read text; on failure the error message becomes
        /// the status. SelectedParameter is used without a null check, so the command's CanExecute
        /// must hold when it runs.
        /// </summary>
        private async void ExecuteReadParameterCommand()
        {
            SetBusy();

            DataObject dataObject = await ReadDataObjectAsync(SelectedParameter.Identifier);
            var msg = dataObject.HasError ? dataObject.ErrorMessage : "ok";
            if (!dataObject.HasError)
            {
                SelectedParameter.ReadViewModel.RawValue = dataObject.ValueRawString;
                TextReadParameterValue = dataObject.ValueUnitString;
            }

            ResetBusy();
            WriteStatus(msg ?? "");
        }

        /// <summary>
        /// Same flow as the parameter read, for the selected process-data object.
        /// </summary>
        private async void ExecuteReadProcDataCommand()
        {
            SetBusy();

            DataObject dataObject = await ReadDataObjectAsync(SelectedProcData.Identifier);

            var msg = dataObject.HasError ? dataObject.ErrorMessage : "ok";
            if (!dataObject.HasError)
            {
                SelectedProcData.ReadViewModel.RawValue = dataObject.ValueRawString;
                TextReadProcDataValue = dataObject.ValueUnitString;
            }

            ResetBusy();
            WriteStatus(msg ?? "");
        }

        /// <summary>
        /// Chooses the read by identifier prefix: an id starting with PRM uses the parameter read,
        /// any other id the process-data read. A failed read returns a new DataObject whose
        /// ErrorMessage is the result name. A successful read returns Copy() of the data object
        /// held in HartApi.CommandInfo.
        /// </summary>
        private async Task<DataObject> ReadDataObjectAsync(string strId)
        {
            Result res;
            if (strId.StartsWith("PRM"))
            {
                res = await HartApi.CmdReadParameterAsync(strId);
            }
            else
            {
                res = await HartApi.CmdReadProcDataAsync(strId);
            }

            if (res != Result.Ok)
            {
                return new DataObject { ErrorMessage = res.ToString() };
            }

            DataObject pr = HartApi.CommandInfo.DataObject;
            return pr.Copy();
        }

        /// <summary>
        /// Sends the raw text from the selected parameter's write view model, addressed by its data
        /// object id, and shows the result with the command status.
        /// </summary>
        private async void ExecuteWriteParameterCommand()
        {
            var did = SelectedParameter.DataObjectId;
            string valueText = SelectedParameter.WriteViewModel.RawValue;

            SetBusy();

            Result res = await HartApi.CmdWriteParameterAsync(did, valueText);

            ResetBusy();
            WriteStatus($"{res} - {HartApi.CommandInfo.Status}");
        }

        /// <summary>
        /// Clears both selections on the dispatcher and, unless onlyDeselect is true, clears and
        /// refills both lists. The new rows are built on a pool thread from the repository's PRM
        /// and PRD objects and added on the dispatcher with one AddRange per list.
        /// Dispatcher.Invoke blocks the caller until the UI thread has run the delegate, and runs
        /// it directly when called on the UI thread.
        /// </summary>
        private async Task SetupDataObjects(bool onlyDeselect = false)
        {
            Logger.DEBUG.WriteLine("Hart.UI: SetupDataObjects()");
            _dispatcher.Invoke(() =>
            {
                SelectedParameter = null;
                SelectedProcData = null;
            });

            if (onlyDeselect == true)
            {
                return;
            }

            _dispatcher.Invoke(() =>
            {
                Parameter.Clear();
                ProcData.Clear();
            });

            var parameterList = new List<UiDataObject>();
            var procDataList = new List<UiDataObject>();
            await Task.Run(() =>
            {
                if (DataDefinitionService == null)
                {
                    DataDefinitionService = new DataDefinitionServiceRenlanix(null);
                    DataDefinitionService.LoadFromStreamProviderAsync(new ResourceStreamProviderDataDefinition(), null, false).Wait();
                }

                var parameters = DataDefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.DataObjectPrm);
                var procDatas = DataDefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.DataObjectPrd);

                parameterList.AddRange(parameters.Select(dataElement => new UiDataObject(dataElement)));

                procDataList.AddRange(procDatas.Select(dataElement => new UiDataObject(dataElement)));
            });

            _dispatcher.Invoke(() =>
            {
                Parameter.AddRange(parameterList);
                ProcData.AddRange(procDataList);
            });
        }
        #endregion DataObjects Parameter and Process-Data

        #region Device Info
        /// <summary>
        /// Reads eleven identity parameters into the paired description and value texts.
        /// </summary>
        public RelayCommand ReadDeviceIdsCommand { get; private set; }

        /// <summary>
        /// _textDeviceIdN holds the description of the Nth read and _textDeviceIdValueN its value.
        /// </summary>
        private string _textDeviceId1;
        private string _textDeviceId2;
        private string _textDeviceId3;
        private string _textDeviceId4;
        private string _textDeviceId5;
        private string _textDeviceId6;
        private string _textDeviceId7;
        private string _textDeviceId8;
        private string _textDeviceId9;
        private string _textDeviceId10;
        private string _textDeviceId11;
        private string _textDeviceIdValue1;
        private string _textDeviceIdValue2;
        private string _textDeviceIdValue3;
        private string _textDeviceIdValue4;
        private string _textDeviceIdValue5;
        private string _textDeviceIdValue6;
        private string _textDeviceIdValue7;
        private string _textDeviceIdValue8;
        private string _textDeviceIdValue9;
        private string _textDeviceIdValue10;
        private string _textDeviceIdValue11;

        public string TextDeviceId1
        {
            get => _textDeviceId1;
            set => SetProp(ref _textDeviceId1, value);
        }

        public string TextDeviceId2
        {
            get => _textDeviceId2;
            set => SetProp(ref _textDeviceId2, value);
        }

        public string TextDeviceId3
        {
            get => _textDeviceId3;
            set => SetProp(ref _textDeviceId3, value);
        }

        public string TextDeviceId4
        {
            get => _textDeviceId4;
            set => SetProp(ref _textDeviceId4, value);
        }

        public string TextDeviceId5
        {
            get => _textDeviceId5;
            set => SetProp(ref _textDeviceId5, value);
        }

        public string TextDeviceId6
        {
            get => _textDeviceId6;
            set => SetProp(ref _textDeviceId6, value);
        }

        public string TextDeviceId7
        {
            get => _textDeviceId7;
            set => SetProp(ref _textDeviceId7, value);
        }

        public string TextDeviceId8
        {
            get => _textDeviceId8;
            set => SetProp(ref _textDeviceId8, value);
        }

        public string TextDeviceId9
        {
            get => _textDeviceId9;
            set => SetProp(ref _textDeviceId9, value);
        }

        public string TextDeviceId10
        {
            get => _textDeviceId10;
            set => SetProp(ref _textDeviceId10, value);
        }

        public string TextDeviceId11
        {
            get => _textDeviceId11;
            set => SetProp(ref _textDeviceId11, value);
        }

        public string TextDeviceIdValue1
        {
            get => _textDeviceIdValue1;
            set => SetProp(ref _textDeviceIdValue1, value);
        }

        public string TextDeviceIdValue2
        {
            get => _textDeviceIdValue2;
            set => SetProp(ref _textDeviceIdValue2, value);
        }

        public string TextDeviceIdValue3
        {
            get => _textDeviceIdValue3;
            set => SetProp(ref _textDeviceIdValue3, value);
        }

        public string TextDeviceIdValue4
        {
            get => _textDeviceIdValue4;
            set => SetProp(ref _textDeviceIdValue4, value);
        }

        public string TextDeviceIdValue5
        {
            get => _textDeviceIdValue5;
            set => SetProp(ref _textDeviceIdValue5, value);
        }

        public string TextDeviceIdValue6
        {
            get => _textDeviceIdValue6;
            set => SetProp(ref _textDeviceIdValue6, value);
        }

        public string TextDeviceIdValue7
        {
            get => _textDeviceIdValue7;
            set => SetProp(ref _textDeviceIdValue7, value);
        }

        public string TextDeviceIdValue8
        {
            get => _textDeviceIdValue8;
            set => SetProp(ref _textDeviceIdValue8, value);
        }

        public string TextDeviceIdValue9
        {
            get => _textDeviceIdValue9;
            set => SetProp(ref _textDeviceIdValue9, value);
        }

        public string TextDeviceIdValue10
        {
            get => _textDeviceIdValue10;
            set => SetProp(ref _textDeviceIdValue10, value);
        }

        public string TextDeviceIdValue11
        {
            get => _textDeviceIdValue11;
            set => SetProp(ref _textDeviceIdValue11, value);
        }

        private void InitViewModelDevInfo()
        {
            // Enabled only while connected and not busy.
            ReadDeviceIdsCommand = new RelayCommand(ExecuteReadDeviceIdsCommand, CanExecuteSend);
        }

        private async void ExecuteReadDeviceIdsCommand()
        {
            // async void wrapper so the RelayCommand can start the read.
            await StartDeviceIdsReadingTask();
        }

        /// <summary>
        /// Reads eleven parameters by fixed number, one per pass. Each pass first shows the reading
        /// text in its value slot, then replaces description and value from the returned data
        /// object. The loop stops at the first failed read, so that slot keeps the reading text and
        /// later slots keep their earlier contents. The last result is shown as status.
        /// </summary>
        private async Task StartDeviceIdsReadingTask()
        {
            int cnt = 0;
            int id = 0;
            string strWait =  SoftwareTexts.T_IfaxPasForm_Reading_523 + "...";
            Result res = Result.Ok;

            SetBusy();

            // cnt is incremented in the first switch, so the passes run with cnt 1 to 11 and the
            // second switch sees the same number.
            while (cnt < 11)
            {
                switch (++cnt)
                {
                    case 1:
                        id = 1164;
                        TextDeviceIdValue1 = strWait;
                        break;
                    case 2:
                        id = 1165;
                        TextDeviceIdValue2 = strWait;
                        break;
                    case 3:
                        id = 1166;
                        TextDeviceIdValue3 = strWait;
                        break;
                    case 4:
                        id = 1760;
                        TextDeviceIdValue4 = strWait;
                        break;
                    case 5:
                        id = 1762;
                        TextDeviceIdValue5 = strWait;
                        break;
                    case 6:
                        id = 1764;
                        TextDeviceIdValue6 = strWait;
                        break;
                    case 7:
                        id = 2176;
                        TextDeviceIdValue7 = strWait;
                        break;
                    case 8:
                        id = 1761;
                        TextDeviceIdValue8 = strWait;
                        break;
                    case 9:
                        id = 1763;
                        TextDeviceIdValue9 = strWait;
                        break;
                    case 10:
                        id = 1765;
                        TextDeviceIdValue10 = strWait;
                        break;
                    case 11:
                        id = 1759;
                        TextDeviceIdValue11 = strWait;
                        break;
                }

                res = await HartApi.CmdReadParameterAsync(id);
                if (res != Result.Ok)
                {
                    break;
                }

                DataObject pr = HartApi.CommandInfo.DataObject;
                switch (cnt)
                {
                    case 1:
                        TextDeviceId1 = pr.Description;
                        TextDeviceIdValue1 = pr.ValueUnitString;
                        break;
                    case 2:
                        TextDeviceId2 = pr.Description;
                        TextDeviceIdValue2 = pr.ValueUnitString;
                        break;
                    case 3:
                        TextDeviceId3 = pr.Description;
                        TextDeviceIdValue3 = pr.ValueUnitString;
                        break;
                    case 4:
                        TextDeviceId4 = pr.Description;
                        TextDeviceIdValue4 = pr.ValueUnitString;
                        break;
                    case 5:
                        TextDeviceId5 = pr.Description;
                        TextDeviceIdValue5 = pr.ValueUnitString;
                        break;
                    case 6:
                        TextDeviceId6 = pr.Description;
                        TextDeviceIdValue6 = pr.ValueUnitString;
                        break;
                    case 7:
                        TextDeviceId7 = pr.Description;
                        TextDeviceIdValue7 = pr.ValueUnitString;
                        break;
                    case 8:
                        TextDeviceId8 = pr.Description;
                        TextDeviceIdValue8 = pr.ValueUnitString;
                        break;
                    case 9:
                        TextDeviceId9 = pr.Description;
                        TextDeviceIdValue9 = pr.ValueUnitString;
                        break;
                    case 10:
                        TextDeviceId10 = pr.Description;
                        TextDeviceIdValue10 = pr.ValueUnitString;
                        break;
                    case 11:
                        TextDeviceId11 = pr.Description;
                        TextDeviceIdValue11 = pr.ValueUnitString;
                        break;
                }
            }
            TextStatus = $"{res}";

            ResetBusy();
        }
        #endregion Device Info

        #region Main Device Status

        public RelayCommand ReadHartDeviceStatusCommand { get; private set; }

        /// <summary>
        /// Rows of the extended device status view, each tying a value index to a command instance.
        /// </summary>
        public ObservableCollection<HartReqRespValue> CommandValuesOfExtDeviceStatus
        {
            get => _commandValuesOfExtDeviceStatus;
            set => SetProp(ref _commandValuesOfExtDeviceStatus, value);
        }

        public ObservableCollection<HartReqRespValue> CommandValuesOfAdditionalDeviceStatus
        {
            get => _commandValuesOfAdditionalDeviceStatus;
            set => SetProp(ref _commandValuesOfAdditionalDeviceStatus, value);
        }
        private ObservableCollection<HartReqRespValue> _commandValuesOfExtDeviceStatus;
        private ObservableCollection<HartReqRespValue> _commandValuesOfAdditionalDeviceStatus;

        /// <summary>
        /// Fills the two status tables with command value indices. The additional status list takes
        /// indices 0 to 5, then 14 to 24, then 6 to 13, 25 rows in all, in that display order. The
        /// extended list uses index 9 three times.
        /// </summary>
        private void InitViewModelDevStatus()
        {
            ReadHartDeviceStatusCommand = new RelayCommand(ExecuteReadHartDeviceStatus, CanExecuteSend);

            CommandValuesOfExtDeviceStatus = new ObservableCollection<HartReqRespValue>();
            CommandValuesOfAdditionalDeviceStatus = new ObservableCollection<HartReqRespValue>();

            CommandValuesOfExtDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 18));
            CommandValuesOfExtDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));
            CommandValuesOfExtDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 10));
            CommandValuesOfExtDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 11));
            CommandValuesOfExtDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 12));
            CommandValuesOfExtDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 13));
            CommandValuesOfExtDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 14));
            CommandValuesOfExtDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 15));
            CommandValuesOfExtDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));
            CommandValuesOfExtDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));

            CommandValuesOfAdditionalDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command048>.Instance, 0));  // Control Unit
            CommandValuesOfAdditionalDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command048>.Instance, 1));  // Power Unit
            CommandValuesOfAdditionalDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command048>.Instance, 2));  // Terminal block 1
            CommandValuesOfAdditionalDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command048>.Instance, 3));  // Terminal block 2 (option)
            CommandValuesOfAdditionalDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command048>.Instance, 4));  // Deviation act. pos. - desired pos.
            CommandValuesOfAdditionalDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command048>.Instance, 5));  // actuator excess temperature
            for (int i = 14; i <= 24; i++)
            {
                CommandValuesOfAdditionalDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command048>.Instance, i));  // In-group Status Messages
            }
            for (int i = 6; i <= 13; i++)
            {
                CommandValuesOfAdditionalDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command048>.Instance, i));  // Out-group Status Messages
            }
        }

        /// <summary>
        /// Sends Command000, then Command048 only when the first result passes CheckResult. The
        /// result is not shown here; command results reach the status fields through the
        /// command-completion handler.
        /// </summary>
        private async void ExecuteReadHartDeviceStatus()
        {
            SetBusy();

            Result res = Result.Ok;

            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command000>.Instance.ExecuteAsync();
            }

            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command048>.Instance.ExecuteAsync();
            }

            ResetBusy();
        }
        #endregion Main Device Status

        #region Hart Commands

        /// <summary>
        /// Root tree items, one per command, created by InitCommandTreeView and exposed as
        /// CommandList.
        /// </summary>
        private ObservableCollectionEx<HartCmdTreeViewItem> _commandList;

        private void InitViewModelHartCmd()
        {
        }

        /// <summary>
        /// Runs the tree item's command with busy set; display updates come from the
        /// command-completion handler.
        /// </summary>
        private async void ExecuteCmdExecuteCommand(HartCmdTreeViewItem cmdTreeViewItem)
        {
            SetBusy();
            await cmdTreeViewItem.Command.ExecuteAsync();
            ResetBusy();
        }

        public ObservableCollectionEx<HartCmdTreeViewItem> CommandList => _commandList;

        /// <summary>
        /// Builds one root per command in Commands.Instance.AllCommands, named by the command's
        /// description. Each root gets a single child for the same command, with the root as its
        /// parent.
        /// </summary>
        private void InitCommandTreeView()
        {
            _commandList = new ObservableCollectionEx<HartCmdTreeViewItem>();
            foreach (ICommand cmd in Commands.Commands.Instance.AllCommands)
            {
                var rootItem = new HartCmdTreeViewItem(cmd, null)
                {
                    Name = cmd.Description
                };

                var childItem = new HartCmdTreeViewItem(cmd, rootItem);
                rootItem.Children.Add(childItem);

                _commandList.Add(rootItem);
            }
        }
        #endregion Hart Commands

        #region Log

        public RelayCommand ClearLogCommand { get; private set; }
        public RelayCommand SaveLogCommand { get; private set; }
        public bool IsTestMode => true;

        public bool IsViewLogEnabled
        {
            get => _isViewLogEnabled;
            set => SetProp(ref _isViewLogEnabled, value);
        }

        private bool _isViewLogEnabled;

        /// <summary>
        /// Off by default. Log items from HartApi are dropped until it is switched on.
        /// </summary>
        public bool IsLogEnabled
        {
            get => _isLogEnabled;
            set => SetProp(ref _isLogEnabled, value);
        }

        private bool _isLogEnabled;

        public ObservableCollection<DataLogItem> DataLogItems
        {
            get => _dataLogItems;
            set => SetProp(ref _dataLogItems, value);
        }

        private ObservableCollection<DataLogItem> _dataLogItems;

        /// <summary>
        /// Creates the log commands and list and subscribes to HartApi's data log event.
        /// </summary>
        private void InitViewModelLog()
        {
            ClearLogCommand = new RelayCommand(ExecuteClearLogCommand);
            SaveLogCommand = new RelayCommand(ExecuteSaveLogCommand);
            DataLogItems = new ObservableCollection<DataLogItem>();
            HartApi.DataLogItemEvent += HartApi_DataLogItemEvent;
            IsLogEnabled = false;
        }

        private void ExecuteClearLogCommand()
        {
            DataLogItems.Clear();
        }

        /// <summary>
        /// Asks for a file name, offered as Hart_ plus the current time as yyMMdd_HHmmss and .log,
        /// and writes one line per log item. Cancelling writes nothing. Any exception from the
        /// dialog or the write is shown in a message box.
        /// </summary>
        private void ExecuteSaveLogCommand()
        {
            string fileName = $"Hart_{DateTime.Now:yyMMdd_HHmmss}.log";
            var sfd = new SaveFileDialog
            {
                Title = LocalizationService.Instance.GetText("TST_3744"),
                Filter = $"{LocalizationService.Instance.GetText("TST_4461")} (.log)|*.log",
                DefaultExt = ".log",
                FileName = fileName,
                InitialDirectory = string.Empty,
                RestoreDirectory = false,
                AddExtension = true,
                CheckPathExists = true,
                CheckFileExists = false
            };
            try
            {
                bool? result = sfd.ShowDialog();

                if (!(result ?? false))
                {
                    return;
                }

                using (var stream = new System.IO.StreamWriter(sfd.FileName))
                {
                    foreach (DataLogItem dli in DataLogItems)
                    {
                        // Fixed-width line: the id zero-padded to five digits (42 becomes 00042),
                        // the time, the command as three digits (3 becomes 003), the mode padded
                        // right to 8 and the result padded left to 5, then the data.
                        stream.WriteLine($"{dli.Id:D5}  {dli.Time}  {dli.Cmd:D3}  {dli.Mode.PadRight(8)}  {dli.Result.PadLeft(5)}  {dli.Data}");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LocalizationService.Instance.GetText("TST_3490"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Items are added through the dispatcher's queue so the bound collection changes on the UI
        /// thread. The enabled check happens before queuing.
        /// </summary>
        private void HartApi_DataLogItemEvent(object sender, DataLogItemArgs e)
        {
            if (!IsLogEnabled)
            {
                return;
            }

            _dispatcher.BeginInvoke((Action)delegate
            {
                DataLogItems.Add(e.dataLogItem);
            });
        }
        #endregion Log

        #region Test

        private void Test()
        {
            Logger.DEBUG.WriteLine("-> Anfang Test()");
            Logger.DEBUG.WriteLine("-> " + DateTime.Now.ToString("HH:mm:ss.fff"));
            Logger.DEBUG.WriteLine("-> Ende Test()");
        }

        /// <summary>
        /// Reads parameters 5, 6 and 7 in turn, showing each result and logging the data object's
        /// id and value. The null-conditional access gives empty text when no data object is
        /// present.
        /// </summary>
        private async Task TestTask()
        {
            Result res;
            res = WriteResult(await HartApi.CmdReadParameterAsync(5));
            Logger.DEBUG.WriteLine($"-> result 5 = {res}, {HartApi.CommandInfo.DataObject?.ObjectId} = {HartApi.CommandInfo.DataObject?.ValueUnitString}");

            res = WriteResult(await HartApi.CmdReadParameterAsync(6));
            Logger.DEBUG.WriteLine($"-> result 6 = {res}, {HartApi.CommandInfo.DataObject?.ObjectId} = {HartApi.CommandInfo.DataObject?.ValueUnitString}");

            res = WriteResult(await HartApi.CmdReadParameterAsync(7));
            Logger.DEBUG.WriteLine($"-> result 7 = {res}, {HartApi.CommandInfo.DataObject?.ObjectId} = {HartApi.CommandInfo.DataObject?.ValueUnitString}");
        }
        #endregion Test

        #region Cycle Mode

        /// <summary>
        /// Starts or stops the cyclic process-data exchange, or does a single input read when cycle
        /// mode is not enabled.
        /// </summary>
        public RelayCommand StartStopCycleModeCommand { get; private set; }

        /// <summary>
        /// Set while the cycle loop should run; clearing it ends the loop at its next check.
        /// Dispose and CloseConnectionAsync also clear it.
        /// </summary>
        public bool IsInCycleMode
        {
            get => _isInCycleMode;
            set => SetProp(ref _isInCycleMode, value);
        }

        private bool _isInCycleMode;

        public bool IsViewProcDataEnabled
        {
            get => _isViewProcDataEnabled;
            set => SetProp(ref _isViewProcDataEnabled, value);
        }

        private bool _isViewProcDataEnabled;

        /// <summary>
        /// Chooses between a continuous cycle and a single read when the start command runs.
        /// Clearing it also ends a running loop.
        /// </summary>
        public bool EnableCycleMode
        {
            get => _enableCycleMode;
            set => SetProp(ref _enableCycleMode, value);
        }

        private bool _enableCycleMode;

        /// <summary>
        /// Process-data input signals from the definition, each with its byte number, bit number
        /// and size; built by SetupProcDataDataDef.
        /// </summary>
        public ObservableCollection<PbInSign> PrzInputList
        {
            get => _przInputList;
            set => SetProp(ref _przInputList, value);
        }

        private ObservableCollection<PbInSign> _przInputList;

        public string TextCycleCounter
        {
            get => _textCycleCounter;
            set => SetProp(ref _textCycleCounter, value);
        }

        private string _textCycleCounter;

        public string TextCycleErrorCounter
        {
            get => _textCycleErrorCounter;
            set => SetProp(ref _textCycleErrorCounter, value);
        }

        private string _textCycleErrorCounter;

        public string TextStartStopCycleMode
        {
            get => _textStartStopCycleMode;
            set => SetProp(ref _textStartStopCycleMode, value);
        }

        private string _textStartStopCycleMode;

        /// <summary>
        /// Controls that edit output process data. A change is written at once through Command128.
        /// </summary>
        public ObservableCollection<UIntXViewModel> ProcDataOutViewModels
        {
            get => _procDataOutViewModels;
            set => SetProp(ref _procDataOutViewModels, value);
        }

        /// <summary>
        /// Display of input process data taken from Command130.
        /// </summary>
        public ObservableCollection<UIntXViewModel> ProcDataInViewModels
        {
            get => _procDataInViewModels;
            set => SetProp(ref _procDataInViewModels, value);
        }

        private ObservableCollection<UIntXViewModel> _procDataOutViewModels;
        private ObservableCollection<UIntXViewModel> _procDataInViewModels;
        /// <summary>
        /// True while the latest command has failed, so CycleErrorChanges counts only transitions
        /// into error.
        /// </summary>
        internal bool IsErrorCounting = false;
        /// <summary>
        /// Number of transitions into error since cycle start.
        /// </summary>
        internal int CycleErrorChanges;
        /// <summary>
        /// Number of automatic reconnect attempts since cycle start.
        /// </summary>
        internal int CycleErrorCounter;

        /// <summary>
        /// Creates the start/stop command and both control lists, then builds the controls from the
        /// definition.
        /// </summary>
        private async Task InitViewModelProcDataAsync()
        {
            StartStopCycleModeCommand = new RelayCommand(ExecuteStartStopCycleModeCommand, CanExecuteSend);
            TextStartStopCycleMode = SoftwareTexts.T_HART_StartReading_4474;

            ProcDataOutViewModels = new ObservableCollection<UIntXViewModel>();
            ProcDataInViewModels = new ObservableCollection<UIntXViewModel>();

            await SetupProcDataDataDef();
        }

        [Localizable(false)]
        private async Task SetupProcDataDataDef()
        {
            // Number of input values that Command130 delivers; bytes beyond it get no control.
            int numOfProcDataInBytes = Commands.Command<Command130>.Instance.CommandValuesOut.Count;

            await Task.Run(() =>
            {
                _dispatcher.Invoke(() =>
                {
                    ProcDataOutViewModels.Clear();
                    ProcDataInViewModels.Clear();
                });

                if (!DataDefinitionService.IsLoaded)
                {
                    DataDefinitionService.LoadFromStreamProviderAsync(new ResourceStreamProviderDataDefinition(), null, false).Wait();
                }

                PrzInputList = DefinitionTypes.GetListOfPbInSign(DataDefinitionService);
                foreach (var sign in PrzInputList)
                {
                    // Each sign gets a data object filled from the definition, which supplies the
                    // min, max and scale factor read below.
                    sign.ProcData = new DataObject(sign.PrzId);
                    DefinitionTypes.FillDataObject(sign.ProcData, DataDefinitionService);
                }
                DefinitionTypes.UpdateListOfPbInSign(PrzInputList);

                // Row layout: [0] kind, [1] header, [2] zero-based byte index used as Tag. Bit
                // rows hold eight signal ids at [3] to [10]; slider rows hold id, min, max and
                // digit count at [3] to [6].
                var l = new List<string[]>();
                int currByteNumber = 0;
                int currByteIndex = -1;
                bool isBitControl = false;
                string[] current=null;
                foreach (var sign in PrzInputList)
                {
                    // A row starts only when the byte number grows, so signs sharing a byte join
                    // the open row. This needs the list ordered by byte number.
                    if (sign.ByteNumber > currByteNumber)
                    {
                        // new byte
                        currByteIndex++;
                        currByteNumber = sign.ByteNumber;
                        // The first sign of a byte decides the row kind: a bit size of 1 gives a
                        // bit row.
                        isBitControl = sign.BitSize == 1;

                        // Process-data entries whose byte number is above the count of input
                        // values from Command130 have no slot to show, so building stops at the
                        // first such byte rather than skipping it.
                        if (currByteNumber > numOfProcDataInBytes)
                        {
                            break;
                        }

                        if (isBitControl)
                        {
                            // Example: byte number 5 with bit signs gives header Byte 5 and tag 4.
                            // Bit slots without a sign stay null.
                            current = new string[11];
                            l.Add(current);
                            current[0] = "bit8";
                            current[1] = $"Byte {currByteNumber}";
                            current[2] = $"{currByteNumber - 1}";
                        }
                        else
                        {
                            // A sign wider than 8 bits spans two bytes, so byte number 3 gives the
                            // header Byte 3/4.
                            int flag = sign.BitSize > 8 ? 2 : 1;
                            current = new string[7];
                            l.Add(current);
                            current[0] = "byte1";
                            current[1] = $"Byte {currByteNumber}" + (flag > 1 ? $"/{currByteNumber + 1}" : "");
                            current[2] = $"{currByteNumber - 1}";
                            current[3] = sign.PrzId;
                            current[4] = sign.ProcData.ValueMin;
                            current[5] = sign.ProcData.ValueMax;
                            // A scale factor below 1 makes the slider show one decimal digit;
                            // otherwise it shows none.
                            current[6] = sign.ProcData.Scalefactor < 1 ? "1" : "0";
                        }
                    }

                    // A slider row is complete when opened, so further signs in the same byte add
                    // nothing to it.
                    if (isBitControl)
                    {
                        // position = 3 + byte bit (0 - 7)
                        current[3 + sign.BitNumber] = sign.PrzId;
                    }
                }
                // Output rows use the same layout: bit rows for bytes 1 and 5, a slider for byte 2
                // with no decimals, and a slider for bytes 3/4 with one decimal digit.
                var testList = new List<string[]>();

                testList.Add(new[] { "bit8", "Byte 1", "0", "PZD_727", "PZD_726", "PZD_728", "PZD_729", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", });
                testList.Add(new[] { "byte1", "Byte 2", "1", "PZD_463", "0", "100", "0", });
                testList.Add(new[] { "byte1", "Byte 3/4", "2", "PZD_734", "0", "1000", "1", });
                testList.Add(new[] { "bit8", "Byte 5", "3", "PZD_192", "PZD_724", "PZD_725", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "T_HART_NotUsed_4491", "PZD_188", "PZD_639" });

                // Only output controls get ValueChanged handlers (isInput false), so editing them
                // writes process data to the device. The bound lists are filled on the UI dispatcher.
                _dispatcher.Invoke(() =>
                {
                    InitProcDataSub(testList, ProcDataOutViewModels, false, false);
                    InitProcDataSub(l, ProcDataInViewModels, true, false);
                });

                TextStartStopCycleMode = IsInCycleMode ? SoftwareTexts.T_HART_StopReading_4475 : SoftwareTexts.T_HART_StartReading_4474;

                // Slider dialogs get localized button captions.
                foreach (SliderViewModel sl in ProcDataOutViewModels.Where(s => s is SliderViewModel).Cast<SliderViewModel>())
                {
                    sl.CancelButtonText = SoftwareTexts.T_SharedButtons_Cancel_391;
                    sl.OkButtonText = SoftwareTexts.T_SharedButtons_Ok_392;
                }
                foreach (SliderViewModel sl in ProcDataInViewModels.Where(s => s is SliderViewModel).Cast<SliderViewModel>())
                {
                    sl.CancelButtonText = SoftwareTexts.T_SharedButtons_Cancel_391;
                    sl.OkButtonText = SoftwareTexts.T_SharedButtons_Ok_392;
                }
            });
        }

        /// <summary>
        /// Turns rows into controls and appends them to the given list. Only controls built with
        /// isInput false get the ValueChanged handler, so only output controls write to the device.
        /// readOnly is applied to bit controls, while sliders are always editable.
        /// </summary>
        private void InitProcDataSub(IList<string[]> parameters, IList<UIntXViewModel> procDataViewModels, bool isInput, bool readOnly)
        {
            IList<TextIdentifier> bits = new List<TextIdentifier>();

            for (int i = 0; i < parameters.Count; ++i)
            {
                string[] p = parameters[i];
                if (p[0].Equals("bit8"))
                {
                    // value=8: Nutzung der angegebenen Textidentifyer
                    bits.Clear();
                    // Exactly eight slots from index 3 are read, so a bit row needs all eleven
                    // entries.
                    for (int j = 0; j < 8; j++)
                    {
                        bits.Add(new TextIdentifier(p[j + 3]));
                    }

                    var vm = new UInt8BitViewModel(bits, 0)
                    {
                        Header = p[1],
                        Tag = int.Parse(p[2]),
                        IsReadOnly = readOnly
                    };

                    if (!isInput)
                    {
                        vm.ValueChanged += BitControl_ValueChanged;
                    }
                    procDataViewModels.Add(vm);
                }
                else if (p[0].Equals("byte1"))
                {
                    // p[6] is the digit count, used both for scaling the range and as Digits.
                    int mode = int.Parse(p[6]);
                    SliderViewModel el;

                    // The id PZD_545 gets a torque control without a range; every other id gets a
                    // position control with its min and max.
                    if (p[3].Equals("PZD_545"))
                    {
                        el = new TorqueViewModel();
                    }
                    else
                    {
                        el = new PositionViewModel();

                        // A null min or max is read as 0.
                        el.DecimalMinimum = decimal.Parse(p[4] ?? "0");
                        el.DecimalMaximum = decimal.Parse(p[5] ?? "0");
                        if (mode > 0)
                        {
                            // The maximum is scaled down by 10 to the power of the digit count.
                            // For example, a maximum of 1000 with mode 1 becomes 100, shown with
                            // one decimal place. The minimum is scaled the same way.
                            el.DecimalMinimum /= (int)Math.Pow(10, mode);
                            el.DecimalMaximum /= (int)Math.Pow(10, mode);
                        }
                    }

                    el.Header = p[1];
                    // Tag is the byte index into the command value lists, used when reading and
                    // writing the value.
                    el.Tag = int.Parse(p[2]);
                    el.TitleId = p[3];
                    el.IsReadOnly = false;
                    el.ShowSlider = true;
                    el.Digits = mode;

                    if (!isInput)
                    {
                        el.ValueChanged += BitControl_ValueChanged;
                    }
                    procDataViewModels.Add(el);
                }
            }
            // Names are applied after all controls have been added.
            UpdateProcDataText(procDataViewModels);
        }

        /// <summary>
        /// Bit names with a T_HART id come from the general text table, other ids from the
        /// data-object texts, and empty ids keep their name. Sliders take their title from the text
        /// for their TitleId.
        /// </summary>
        private void UpdateProcDataText(IList<UIntXViewModel> procDataViewModels)
        {
            foreach (var pv in procDataViewModels)
            {
                if (pv is UInt8BitViewModel)
                {
                    foreach (BitViewModel bit in pv.Bits)
                    {
                        string txtId = bit.TextId;
                        if (!string.IsNullOrEmpty(txtId))
                        {
                            string txt = txtId.StartsWith("T_HART") ? LocalizationService.Instance.GetText(txtId) : LocalizationService.Instance.GetDataObjectText(bit.TextId, TextType.GeneralText, AlternativeTextType.None);
                            bit.Name = txt;
                        }
                    }
                    continue;
                }
                if (pv is SliderViewModel pov)
                {
                    pov.Title = LocalizationService.Instance.GetText(pov.TitleId);
                }
            }
        }

        /// <summary>
        /// When cycle mode is on, a call only clears IsInCycleMode; the loop started by the earlier
        /// call then ends and resets the captions. Otherwise, with EnableCycleMode set, it loops on
        /// the pool about every 100 ms. While connected it writes outputs with Command128, reads
        /// inputs with Command130 if the write succeeded, and updates the input controls. While
        /// disconnected it reconnects after 500 ms when auto-reconnect is on, or clears the outputs
        /// and stops. Without EnableCycleMode it reads the inputs once.
        /// </summary>
        private async void ExecuteStartStopCycleModeCommand()
        {
            Result res = Result.Ok;

            if (IsInCycleMode)
            {
                IsInCycleMode = false;
                return;
            }
            if (EnableCycleMode)
            {
                IsInCycleMode = true;
                IsErrorCounting = false;

                CycleErrorCounter = 0;
                CycleErrorChanges = 0;

                TextStartStopCycleMode = SoftwareTexts.T_HART_StopReading_4475;

                await Task.Run(async () =>
                {
                    int i = 0;
                    // Checked on each pass, so a stop takes effect after the current exchange.
                    while (IsInCycleMode && EnableCycleMode)
                    {
                        // The connection handlers set IsConnected through the dispatcher, so a
                        // lost connection is seen here on a later pass.
                        if (IsConnected)
                        {
                            res = await Commands.Command<Command128>.Instance.ExecuteAsync();
                            if (res == Result.Ok)
                            {
                                res = await Commands.Command<Command130>.Instance.ExecuteAsync();
                            }
                            UpdateProcDataInViewModels();
                        }
                        else
                        {
                            if (EnableTestAutoReConnection)
                            {
                                // Counts reconnect attempts, shown as Total Errors.
                                CycleErrorCounter++;

                                await Task.Delay(500);
                                // fromConnectCommand false makes the connection handler refresh
                                // the output controls after the reconnect.
                                res = await ExecuteConnect(false);
                            }
                            else
                            {
                                ClearProcOutputData();
                                break;
                            }
                        }
                        // Shows the pass counter and last result, for example .. 12 .. (Ok).
                        DisplayTextCounter(i, res.ToString());

                        await Task.Delay(100);
                        i++;
                    }
                });

                // Reached when the loop ends by a stop, by cycle mode being disabled, or by a lost
                // connection without auto-reconnect.
                IsInCycleMode = false;

                TextStartStopCycleMode = SoftwareTexts.T_HART_StartReading_4474;
                TextCycleCounter = string.Empty;
                DisplayTextCounter(0, "stopped");
            }
            else
            {
                SetBusy();

                res = await Commands.Command<Command130>.Instance.ExecuteAsync();
                UpdateProcDataInViewModels();

                ResetBusy();
            }
            WriteResult(res);
        }

        /// <summary>
        /// Invoked synchronously on the dispatcher from the loop. The error line appears only with
        /// auto-reconnect on.
        /// </summary>
        private void DisplayTextCounter(int counter, string result)
        {
            _dispatcher.Invoke(() =>
            {
                TextCycleCounter = $".. {counter} .. ({result})";
                if (EnableTestAutoReConnection)
                {
                    TextCycleErrorCounter = $"OK/Error Changes = {CycleErrorChanges}, Total Errors = {CycleErrorCounter}";
                }
            });
        }

        /// <summary>
        /// Writes outputs with Command128, and reads inputs with Command130 only outside cycle
        /// mode, since a running loop reads them itself.
        /// </summary>
        private async Task<Result> WriteReadProcDataAsync()
        {
            SetBusy();

            Result res = await Commands.Command<Command128>.Instance.ExecuteAsync();
            if (!IsInCycleMode && res == Result.Ok)
            {
                res = await Commands.Command<Command130>.Instance.ExecuteAsync();
                UpdateProcDataInViewModels();
            }

            WriteResult(res);

            ResetBusy();
            return res;
        }

        private void UpdateProcDataInViewModels()
        {
            UpdateProcDataViewModels(ProcDataInViewModels, Commands.Command<Command130>.Instance.CommandValuesOut);
        }

        private void UpdateProcDataOutViewModels()
        {
            UpdateProcDataViewModels(ProcDataOutViewModels, Commands.Command<Command128>.Instance.CommandValuesOut);
        }

        /// <summary>
        /// Sets each control's value from the command value at its Tag index; text that is not an
        /// unsigned number counts as 0. A control wider than 8 bits takes that byte as the high
        /// byte and adds the next one: values 1 and 44 give 1 × 256 + 44 = 300. When Tag + 1 is
        /// past the list end, only the first byte is used.
        /// </summary>
        private void UpdateProcDataViewModels(ObservableCollection<UIntXViewModel> viewModels, List<CommandValue> commandValues)
        {
            for (int i = 0; i < viewModels.Count; ++i)
            {
                UIntXViewModel vm = viewModels[i];
                ulong ret;
                // Tag must be a valid index into commandValues; the first byte is read without a
                // bounds check.
                CommandValue cv = commandValues[(int)vm.Tag];
                ulong value = ulong.TryParse(cv.Value, out ret) ? ret : 0;
                if (vm.Size > 8 && (int)vm.Tag + 1 < commandValues.Count)
                {
                    value *= 256;
                    CommandValue cv2 = commandValues[(int)vm.Tag + 1];
                    value += ulong.TryParse(cv2.Value, out ret) ? ret : 0;
                }
                vm.Value = value;
            }
        }

        /// <summary>
        /// Handler on output controls. It stores the control's value as decimal text in
        /// Command128's input value at the control's Tag, or null when the control has no value,
        /// and sends it at once.
        /// </summary>
        private async void BitControl_ValueChanged(object sender, EventArgs e)
        {
            if (!(sender is UIntXViewModel vm))
            {
                return;
            }

            CommandValue cv = Commands.Command<Command128>.Instance.CommandValuesIn[(int)vm.Tag];
            cv.Value = vm.Value != null ? ((ulong)vm.Value).ToString() : null;

            await WriteReadProcDataAsync();
        }
        #endregion Cycle Mode

        #region UniversalHartCmds & Co.

        public RelayCommand ReadUniversalHartDataCommand { get; private set; }
        public RelayCommand WriteUniversalHartDataCommand { get; private set; }

        public ObservableCollection<HartReqRespValue> CommandValuesOfMeasurements
        {
            get => _commandValuesOfMeasurements;
            set => SetProp(ref _commandValuesOfMeasurements, value);
        }
        public ObservableCollection<HartReqRespValue> CommandValuesOfMeasuringPoint
        {
            get => _commandValuesOfMeasuringPoint;
            set => SetProp(ref _commandValuesOfMeasuringPoint, value);
        }
        public ObservableCollection<HartReqRespValue> CommandValuesOfDevice
        {
            get => _commandValuesOfDevice;
            set => SetProp(ref _commandValuesOfDevice, value);
        }
        public ObservableCollection<HartReqRespValue> CommandValuesOfHart
        {
            get => _commandValuesOfHart;
            set => SetProp(ref _commandValuesOfHart, value);
        }
        public ObservableCollection<HartReqRespValue> CommandValuesOfDeviceStatus
        {
            get => _commandValuesOfDeviceStatus;
            set => SetProp(ref _commandValuesOfDeviceStatus, value);
        }
        public ObservableCollection<HartReqRespValue> CommandValuesOfDeviceVariables
        {
            get => _commandValuesOfDeviceVariables;
            set => SetProp(ref _commandValuesOfDeviceVariables, value);
        }
        private ObservableCollection<HartReqRespValue> _commandValuesOfMeasurements;
        private ObservableCollection<HartReqRespValue> _commandValuesOfMeasuringPoint;
        private ObservableCollection<HartReqRespValue> _commandValuesOfDevice;
        private ObservableCollection<HartReqRespValue> _commandValuesOfHart;
        private ObservableCollection<HartReqRespValue> _commandValuesOfDeviceStatus;
        private ObservableCollection<HartReqRespValue> _commandValuesOfDeviceVariables;
        /// <summary>
        /// The five lists handled together when HandleValuesForReading or HandleValuesForWriting
        /// gets null. Device variables are not among them and are handled by SendDevicesVariables.
        /// </summary>
        private List<ObservableCollection<HartReqRespValue>> _commandValuesList;

        /// <summary>
        /// Creates the universal data commands and tables. Rows given a second command and index
        /// pair it with the first, for example Command013 index 0 with Command018 index 0.
        /// HandleValuesForReading and HandleValuesForWriting act only on rows whose HasRequestValue
        /// is true.
        /// </summary>
        private void InitViewModelUniData()
        {
            ReadUniversalHartDataCommand = new RelayCommand(ExecuteReadUniversalHartData, CanExecuteSend);
            WriteUniversalHartDataCommand = new RelayCommand(ExecuteWriteUniversalHartData, CanExecuteSend);

            CommandValuesOfMeasurements = new ObservableCollection<HartReqRespValue>();
            CommandValuesOfMeasuringPoint = new ObservableCollection<HartReqRespValue>();
            CommandValuesOfDevice = new ObservableCollection<HartReqRespValue>();
            CommandValuesOfHart = new ObservableCollection<HartReqRespValue>();
            CommandValuesOfDeviceStatus = new ObservableCollection<HartReqRespValue>();
            CommandValuesOfDeviceVariables = new ObservableCollection<HartReqRespValue>();

            _commandValuesList = new List<ObservableCollection<HartReqRespValue>>();
            _commandValuesList.Add(CommandValuesOfMeasurements);
            _commandValuesList.Add(CommandValuesOfMeasuringPoint);
            _commandValuesList.Add(CommandValuesOfDevice);
            _commandValuesList.Add(CommandValuesOfHart);
            _commandValuesList.Add(CommandValuesOfDeviceStatus);

            CommandValuesOfMeasurements.Add(new HartReqRespValue(Commands.Command<Command003>.Instance, 2));   // Temperature
            CommandValuesOfMeasurements.Add(new HartReqRespValue(Commands.Command<Command003>.Instance, 0));   // Primary Variable
            CommandValuesOfMeasurements.Add(new HartReqRespValue(Commands.Command<Command002>.Instance, 1));   // Secondary Variable
            CommandValuesOfMeasurements.Add(new HartReqRespValue(Commands.Command<Command003>.Instance, 4));   // 4th Variable
            CommandValuesOfMeasurements.Add(new HartReqRespValue(Commands.Command<Command003>.Instance, 6));   // 5th Variable

            CommandValuesOfMeasurements.Add(new HartReqRespValue(Commands.Command<Command003>.Instance, 8));   // Primary Variable Torque [%]
            CommandValuesOfMeasurements.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));   // Password
            CommandValuesOfMeasurements.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));   // Password

            // Measuring Point (Messstelle)
            CommandValuesOfMeasuringPoint.Add(new HartReqRespValue(Commands.Command<Command013>.Instance, 0, Commands.Command<Command018>.Instance, 0));
            CommandValuesOfMeasuringPoint.Add(new HartReqRespValue(Commands.Command<Command013>.Instance, 1, Commands.Command<Command018>.Instance, 1));
            CommandValuesOfMeasuringPoint.Add(new HartReqRespValue(Commands.Command<Command013>.Instance, 2, Commands.Command<Command018>.Instance, 2));
            CommandValuesOfMeasuringPoint.Add(new HartReqRespValue(Commands.Command<Command012>.Instance, 0, Commands.Command<Command017>.Instance, 0));
            CommandValuesOfMeasuringPoint.Add(new HartReqRespValue(Commands.Command<Command020>.Instance, 0, Commands.Command<Command022>.Instance, 0));
            CommandValuesOfMeasuringPoint.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));
            CommandValuesOfMeasuringPoint.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));
            CommandValuesOfMeasuringPoint.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));

            // Device
            CommandValuesOfDevice.Add(new HartReqRespValue(Commands.Command<Command000>.Instance, 1));    // Descriptor
            CommandValuesOfDevice.Add(new HartReqRespValue(Commands.Command<Command000>.Instance, 9));    // Message
            CommandValuesOfDevice.Add(new HartReqRespValue(Commands.Command<Command000>.Instance, 14));   // Hardware Id (MECH)
            CommandValuesOfDevice.Add(new HartReqRespValue(Commands.Command<Command000>.Instance, 4));                                    // Date
            CommandValuesOfDevice.Add(new HartReqRespValue(Commands.Command<Command000>.Instance, 5));                                    // Final Assembly Number
            CommandValuesOfDevice.Add(new HartReqRespValue(Commands.Command<Command000>.Instance, 6));                                    // Tag
            CommandValuesOfDevice.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));                                    // hidden (Spes, Version like Wiz)
            CommandValuesOfDevice.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));                                    // Fix

            // Hart Specific Data
            CommandValuesOfHart.Add(new HartReqRespValue(Commands.Command<Command000>.Instance, 2));  // PRM_XdDescB1_50 (XdSWRev)
            CommandValuesOfHart.Add(new HartReqRespValue(Commands.Command<Command000>.Instance, 10));  // PRM_XdDescBase (XdDescrip)
            CommandValuesOfHart.Add(new HartReqRespValue(Commands.Command<Command000>.Instance, 3));  // PRM_XdDescB1_50 (XdHWRev)
            CommandValuesOfHart.Add(new HartReqRespValue(Commands.Command<Command007>.Instance, 0));  // PRM_HartSlaveMode (PollingAddress)
            CommandValuesOfHart.Add(new HartReqRespValue(Commands.Command<Command007>.Instance, 1, Commands.Command<Command006>.Instance, 1));  // PRM_HartSlaveMode (PollingAddress)
            CommandValuesOfHart.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));  // Reserved 2
            CommandValuesOfHart.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));  // Reserved 3
            CommandValuesOfHart.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 9));  // Fix

            // Device Status
            CommandValuesOfDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 7));
            CommandValuesOfDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 6));
            CommandValuesOfDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 5));
            CommandValuesOfDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 4));
            CommandValuesOfDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 3));
            CommandValuesOfDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 2));
            CommandValuesOfDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 1));
            CommandValuesOfDeviceStatus.Add(new HartReqRespValue(Commands.Command<Command999>.Instance, 0));

            // Device Variables
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 4));  // OverTemperature
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 5));  // OverForce
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 9));  // TotalOperatingTime
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 10)); // TotalOpenTorqueSwitchOperations
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 14)); // TotalCloseOnlyGearOperations
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 15)); // TotalOpenOnlyGearOperations
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 19)); // TotalErrorMotorProtective
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 20)); // TotalOpenTorgueSwitchOvertravels
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 24)); // TotalOpenTorgueSwitchOvertravels
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 25)); // TotalOpenTorgueSwitchOvertravels
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 29)); // DigitalAssemblySerialNumber
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 30)); // DigitalAssemblySerialNumber
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 34)); // DigitalAssemblySerialNumber
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 35)); // DateCommissioned: Day
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 39)); // TotalOpenFastOperation
            CommandValuesOfDeviceVariables.Add(new HartReqRespValue(Commands.Command<Command009>.Instance, 40)); // TotalCloseFastOperation

            // Device variable rows start with their response values taken from the request values.
            copyRequestToResponseValues(CommandValuesOfDeviceVariables);
        }

        /// <summary>
        /// Clears the request values of the five tables and sends eight read commands in order,
        /// each only while the previous result passes CheckResult. It then copies the responses
        /// into the request values. The device variables are sent with Command009 whatever the read
        /// results were.
        /// </summary>
        private async void ExecuteReadUniversalHartData()
        {
            SetBusy();

            HandleValuesForReading(null, false);
            Result res = Result.Ok;
            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command000>.Instance.ExecuteAsync();
            }
            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command001>.Instance.ExecuteAsync();
            }
            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command002>.Instance.ExecuteAsync();
            }
            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command003>.Instance.ExecuteAsync();
            }
            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command007>.Instance.ExecuteAsync();
            }
            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command012>.Instance.ExecuteAsync();
            }
            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command013>.Instance.ExecuteAsync();
            }
            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command020>.Instance.ExecuteAsync();
            }

            HandleValuesForReading(null, true);

            res = await SendDevicesVariables();

            ResetBusy();
        }

        /// <summary>
        /// Copies response values into request values, sends the four write commands in order while
        /// results pass CheckResult, then copies again. IfEmptyInputsDoNothing is set only around
        /// each command's own turn and cleared afterwards, even for commands skipped after a
        /// failure.
        /// </summary>
        private async void ExecuteWriteUniversalHartData()
        {
            SetBusy();

            HandleValuesForWriting(null);

            Result res = Result.Ok;
            var cmds = new List<ICommand> { Commands.Command<Command006>.Instance, Commands.Command<Command017>.Instance, Commands.Command<Command018>.Instance, Commands.Command<Command022>.Instance };
            foreach (ICommand cmd in cmds)
            {
                cmd.IfEmptyInputsDoNothing = true;
                if (CheckResult(ref res))
                {
                    res = await cmd.ExecuteAsync();
                }
                cmd.IfEmptyInputsDoNothing = false;
            }

            HandleValuesForWriting(null);

            CheckResult(ref res);

            ResetBusy();
        }

        /// <summary>
        /// Copies the device variable responses into the request values, sends Command009, copies
        /// again and returns the command's result.
        /// </summary>
        private async Task<Result> SendDevicesVariables()
        {
            HandleValuesForWriting(CommandValuesOfDeviceVariables);
            Result res = Result.Ok;
            if (CheckResult(ref res))
            {
                res = await Commands.Command<Command009>.Instance.ExecuteAsync();
            }

            HandleValuesForWriting(CommandValuesOfDeviceVariables);
            return res;
        }

        /// <summary>
        /// With null it applies itself to each list in _commandValuesList. Rows without a request
        /// value are skipped. For the others the request value is cleared to null before a read and
        /// set from the response after it.
        /// </summary>
        private void HandleValuesForReading(ObservableCollection<HartReqRespValue> commandValues, bool afterReading)
        {
            if (commandValues == null)
            {
                foreach (var vList in _commandValuesList)
                {
                    if (vList != null)
                    {
                        HandleValuesForReading(vList, afterReading);
                    }
                }
                return;
            }

            foreach (HartReqRespValue cv in commandValues)
            {
                if (!cv.HasRequestValue)
                {
                    continue;
                }
                if (afterReading)
                {
                    cv.RequestValue.Value = cv.ResponseValue.Value;
                }
                else
                {
                    cv.RequestValue.Value = null;
                }
            }
        }

        /// <summary>
        /// With null it applies itself to each list in _commandValuesList. For each row with a
        /// request value, the request value is set to the response value.
        /// </summary>
        private void HandleValuesForWriting(ObservableCollection<HartReqRespValue> commandValues)
        {
            if (commandValues == null)
            {
                foreach (var vList in _commandValuesList)
                {
                    if (vList != null)
                    {
                        HandleValuesForWriting(vList);
                    }
                }
                return;
            }

            foreach (HartReqRespValue cv in commandValues)
            {
                if (!cv.HasRequestValue)
                {
                    continue;
                }
                cv.RequestValue.Value = cv.ResponseValue.Value;
            }
        }

        /// <summary>
        /// Reverse of HandleValuesForWriting: each row's response value takes its request value.
        /// </summary>
        private void copyRequestToResponseValues(ObservableCollection<HartReqRespValue> commandValues)
        {
            foreach (HartReqRespValue cv in commandValues)
            {
                if (!cv.HasRequestValue)
                {
                    continue;
                }
                cv.ResponseValue.Value = cv.RequestValue.Value;
            }
        }
        /// <summary>
        /// Treats RenlanixRcInvalidSelection as success and writes Ok back through ref, so the
        /// caller's variable changes as well; it returns whether the result is then Ok. Example:
        /// when Command000 returns RenlanixRcInvalidSelection, res becomes Ok and the next command
        /// in the chain still runs.
        /// </summary>
        private bool CheckResult(ref Result res)
        {
            // Renlanix Bug: do not send command ########## (Renlanix Bug: do not send command ##########, rc for Renlanix-Bug = 0x16 , Renlanix-Bug: send command with data byte count 0, rc for Renlanix-Bug = 0x16 )
            // Fails, instead ok
            if (res == Result.RenlanixRcInvalidSelection)
            {
                res = Result.Ok;
            }

            return res == Result.Ok;
        }
        #endregion UniversalHartCmds
    }
}
