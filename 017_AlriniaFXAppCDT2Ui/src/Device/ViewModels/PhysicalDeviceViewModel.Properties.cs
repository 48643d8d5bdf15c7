/*
 * Holds the bindable state of a view model for one physical device: identity and version strings,
 * connection and busy flags, progress and cancel-button state, switch data objects, and clicker
 * battery and memory readings. Most properties keep their values in the base class's property
 * store through GetProperty and SetProperty, which notify the view when a value changes. Several
 * setters keep derived values in step: IsConnected and IsCommunicationActive recompute IsReady,
 * the two data definition versions refresh DivergentDataDefinitionVersion, and the clicker battery
 * and memory setters rebuild their display texts and percentages. These derived values are only
 * current when their inputs change through these setters.
 */
#region Using Directives

using System;
using System.Globalization;
using System.Threading;
using System.Windows.Input;
using System.Collections.ObjectModel;

using GalaSoft.MvvmLight.CommandWpf;

using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;

using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;

using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.RemoteControl;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.SubscriptionOverview;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.Views;
using Alrinia.FX.App.CDT2.Ui.Clicker.SnapshotTransfer;
using Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer;
using Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer;
using Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation;
using Alrinia.FX.App.CDT2.Ui.FileSystemCheck;
using Alrinia.FX.App.CDT2.Ui.NandHealthState;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public partial class PhysicalDeviceViewModel : DevicePanelViewModel, ICancelableProgressBusy
    {

        #region Constants

        /// <summary>
        /// Name of the device folder for log files; public, so other classes can read it too.
        /// </summary>
        public const string LogFilesDevicePath = "LOGFILES";
        private const string EventLogFileName = "EPROT.CDP";

        /// <summary>
        /// String values that start or stop long-term recording; they are kept as text rather than
        /// numbers.
        /// </summary>
        private const string LongTermRecordingStartValue = "1";
        private const string LongTermRecordingStopValue = "0";

        private const string BT_Type_PAN1026A = "PAN1026A";

        /// <summary>
        /// Battery thresholds in percent, used by UpdateClickerBatteryLevelInfo: 80 and above is
        /// very good, 60 to 79 good, 30 to 59 medium, and anything below 30 asks for new batteries.
        /// </summary>
        public const int ClickerBatteryLevelVeryGood = 80;
        public const int ClickerBatteryLevelGood = 60;
        public const int ClickerBatteryLevelMedium = 30;
        public const int ClickerMemoryUsageFull = 95;

        #endregion

        #region Members

        /// <summary>
        /// Data object kept for the reset-actuator command.
        /// </summary>
        private DataObjectRenlanix _commandPrmResetActuatorDataObject;

        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// References to the tool dialogs this view model can open, one field per dialog type.
        /// </summary>
        private RemoteControlWindow _remoteControlDialog;
        private SetEndPositionsWindow _setEndPositionsDialog;
        private SnapshotTransferDialog _snapshotTransferDialog;
        private ConfigFileTransferDialog _configFileTransferDialog;
        private FirmwarePackageTransferDialog _firmwarePackageTransferDialog;
        private ActuatorSignalSimulationDialog _actuatorSignalSimulationDialog;
        private FileExplorerDialog _fileExplorerDialog;
        private FileSystemCheckDialog _fileSystemCheckDialog;
        private NandHealthStateDialog _nandHealthStateDialog;
        
        /// <summary>
        /// Services handed to this instance and fixed after construction.
        /// </summary>
        private readonly RecentFilesService _recentFilesService;
        private readonly CDT2Settings _cdt2Settings;
        private readonly Alrinia.FX.App.CDT2.Ui.Account.Services.PermissionService _permissionService;

        /// <summary>
        /// Action run when the user cancels the current busy operation.
        /// </summary>
        private Action _cancelAction;

        private RelayCommand _debugTestCmd;
        private RelayCommand _debugTestCmd2;

        #endregion

        #region Events

        /// <summary>
        /// Raised by the IsConnected setter, only when the value actually changes.
        /// </summary>
        public event EventHandler IsConnectedChanged;

        public event EventHandler<InitProgress> InitProgressChanged;

        public event EventHandler WriteTestfileFinished;

        public event EventHandler<Alrinia.Common.Service.Renlanix.Protocol.Layers.ConnectionEventArgs> ConnectionEvent;

        #endregion

        #region Properties

        public ServiceType ServiceType { get; }

        public IIoService IOService { get; private set; }

        /// <summary>
        /// Uses an `as` cast, so the result is null when IOService is null or is another IIoService
        /// implementation; check for null before use.
        /// </summary>
        public RenlanixService RenlanixService
        {
            get
            {
                return (IOService as RenlanixService);
            }
        }

        public Services.RenlanixDeviceInfoService RenlanixDeviceInfoService { get; private set; }

        public Alrinia.Common.Service.Renlanix.IO.Device Device { get; }

        /// <summary>
        /// Looked up through the global locator's user view model on every read, not taken from the
        /// _permissionService field, so it follows whichever user view model is current.
        /// </summary>
        public Alrinia.FX.App.CDT2.Ui.Account.Services.PermissionService PermissionService => ViewModelLocator.Instance.UserViewModel.PermissionService;

        public Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceAuthorizationService DeviceAuthorizationService { get; }

        /// <summary>
        /// Both values are read from Device on every access and are not stored here.
        /// </summary>
        public ConnectionType ConnectionType => Device.ConnectionType;
        public bool IsLowEnergy => Device.IsLowEnergy;

        public DeviceInfoViewModel DeviceInfoViewModel { get; }

        /// <summary>
        /// Always true for this class.
        /// </summary>
        public bool HasPhysicalDevice => true;

        public InternetConnectionObserver InternetConnectionObserver => InternetConnectionObserver.Instance;

        /// <summary>
        /// Whether the computer is online, as the internet connection observer reports it.
        /// </summary>
        public bool IsOnline => InternetConnectionObserver.IsOnline;

        /// <summary>
        /// The values the connected device reported; null without an IO service.
        /// </summary>
        public Alrinia.Common.Service.Renlanix.Services.DeviceInfo.DeviceValues CurrentDeviceValues => IOService?.CurrentDeviceValues;

        /// <summary>
        /// Data object for the device's Bluetooth module type.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> BluetoothModuleTypeDataObject { get; private set; }

        /// <summary>
        /// Stored in the property store, so replacing the view model notifies the view; only this
        /// class can replace it.
        /// </summary>
        public SubscriptionOverviewViewModel SubscriptionOverviewViewModel
        {
            get { return GetProperty(() => SubscriptionOverviewViewModel); }
            private set { SetProperty(() => SubscriptionOverviewViewModel, value); }
        }

        public DeviceConfigViewModel DeviceConfigVM { get; private set; }

        /// <summary>
        /// Progress, HideProgress and IsIndeterminate drive the busy layer's progress display.
        /// </summary>
        public double Progress
        {
            get
            {
                return GetProperty(() => Progress);
            }
            set
            {
                SetProperty(() => Progress, value);
            }
        }

        public bool HideProgress
        {
            get
            {
                return GetProperty(() => HideProgress);
            }
            set
            {
                SetProperty(() => HideProgress, value);
            }
        }

        public bool IsIndeterminate
        {
            get
            {
                return GetProperty(() => IsIndeterminate);
            }
            set
            {
                SetProperty(() => IsIndeterminate, value);
            }
        }

        public string FullDisplayName
        {
            get
            {
                return GetProperty(() => FullDisplayName);
            }
            set
            {
                SetProperty(() => FullDisplayName, value);
            }
        }

        /// <summary>
        /// The setter also raises a change for DivergentDataDefinitionVersion, because that value
        /// is computed from this one and has no setter of its own to notify.
        /// </summary>
        public string DeviceDataDefinitionVersion
        {
            get
            {
                return GetProperty(() => DeviceDataDefinitionVersion);
            }
            protected set
            {
                SetProperty(() => DeviceDataDefinitionVersion, value);
                RaisePropertiesChanged(nameof(DivergentDataDefinitionVersion));
            }
        }

        /// <summary>
        /// Same pattern as DeviceDataDefinitionVersion: a change here also refreshes
        /// DivergentDataDefinitionVersion.
        /// </summary>
        public string LoadedDataDefinitionVersion
        {
            get
            {
                return GetProperty(() => LoadedDataDefinitionVersion);
            }
            protected set
            {
                SetProperty(() => LoadedDataDefinitionVersion, value);
                RaisePropertiesChanged(nameof(DivergentDataDefinitionVersion));
            }
        }

        /// <summary>
        /// Plain string inequality: two nulls count as equal (false), while null against "1.0" or
        /// "1.0" against "1.1" gives true.
        /// </summary>
        public bool DivergentDataDefinitionVersion
        {
            get
            {
                return (LoadedDataDefinitionVersion != DeviceDataDefinitionVersion);
            }
        }

        public bool IsConnected
        {
            get
            {
                return GetProperty(() => IsConnected);
            }
            set
            {
                // The early return skips the whole chain below when nothing changed, so the
                // subject, the event and the command requery fire only on a real transition.
                if (IsConnected == value) return;

                // The value is stored before anything is notified, so subscribers and event
                // handlers that read IsConnected see the new state.
                SetProperty(() => IsConnected, value);

                // Pushes the new value into the subject registered under the key "IsConnected".
                _isConnectedSubject.GetSubject(nameof(IsConnected)).OnNext(value);

                IsConnectedChanged?.Invoke(this, EventArgs.Empty);

                // Ready means connected and no communication in progress; for example, connected
                // while a transfer runs gives IsReady false.
                IsReady = (IsConnected && (IsCommunicationActive == false));

                // Makes WPF query every command's CanExecute again, so buttons enable or disable
                // at once after the connection changes.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Returns the subject registered under the key "IsConnectedObs".
        /// </summary>
        public IObservable<bool?> IsConnectedObs => _isConnectedSubject.GetSubject(nameof(IsConnectedObs));

        public bool ConnectingCanceled
        {
            get
            {
                return GetProperty(() => ConnectingCanceled);
            }
            set
            {
                SetProperty(() => ConnectingCanceled, value);
            }
        }

        public bool IsConnecting
        {
            get
            {
                return GetProperty(() => IsConnecting);
            }
            set
            {
                SetProperty(() => IsConnecting, value);
            }
        }

        public bool IsDisconnecting
        {
            get
            {
                return GetProperty(() => IsDisconnecting);
            }
            set
            {
                SetProperty(() => IsDisconnecting, value);
            }
        }

        /// <summary>
        /// True when a firmware update can be offered; other parts of the class set this flag.
        /// </summary>
        public bool IsUpdatePossible
        {
            get
            {
                return GetProperty(() => IsUpdatePossible);
            }
            set
            {
                SetProperty(() => IsUpdatePossible, value);
            }
        }

        /// <summary>
        /// Firmware files listed for the device; replacing the whole collection notifies the view,
        /// but changes inside it rely on the collection's own notifications.
        /// </summary>
        public ObservableCollection<FirmwareFilesFileInfo> FirmwareFilesFileInfos
        {
            get
            {
                return GetProperty(() => FirmwareFilesFileInfos);
            }
            set
            {
                SetProperty(() => FirmwareFilesFileInfos, value);
            }
        }

        public bool IsEventLogFileAvailable
        {
            get
            {
                return GetProperty(() => IsEventLogFileAvailable);
            }
            set
            {
                SetProperty(() => IsEventLogFileAvailable, value);
            }
        }

        public bool AreChartFilesAvailable
        {
            get
            {
                return GetProperty(() => AreChartFilesAvailable);
            }
            set
            {
                SetProperty(() => AreChartFilesAvailable, value);
            }
        }

        public bool IsLongTermRecordingActive
        {
            get
            {
                return GetProperty(() => IsLongTermRecordingActive);
            }
            set
            {
                SetProperty(() => IsLongTermRecordingActive, value);
            }
        }

        public bool IsRemoteControlSupported
        {
            get
            {
                return GetProperty(() => IsRemoteControlSupported);
            }
            set
            {
                SetProperty(() => IsRemoteControlSupported, value);
            }
        }

        public bool IsCommunicationActive
        {
            get
            {
                return GetProperty(() => IsCommunicationActive);
            }
            set
            {
                // Stored first, then IsReady is recomputed with the same rule the IsConnected
                // setter uses, so both inputs keep IsReady consistent whichever changes last.
                SetProperty(() => IsCommunicationActive, value);

                IsReady = (IsConnected && (IsCommunicationActive == false));
            }
        }
        /// <summary>
        /// Only this class can set IsReady. Each set invalidates command requery, so commands bound
        /// to readiness update even when IsConnected did not change.
        /// </summary>
        public bool IsReady
        {
            get
            {
                return GetProperty(() => IsReady);
            }
            private set
            {
                SetProperty(() => IsReady, value);

                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Whether the cancel action may run now; only this class can set it, while
        /// ShowCancelButton and CancelButtonTitle are public.
        /// </summary>
        public bool CanExecuteCancel
        {
            get
            {
                return GetProperty(() => CanExecuteCancel);
            }
            private set
            {
                SetProperty(() => CanExecuteCancel, value);
            }
        }

        public bool ShowCancelButton
        {
            get
            {
                return GetProperty(() => ShowCancelButton);
            }
            set
            {
                SetProperty(() => ShowCancelButton, value);
            }
        }

        public string CancelButtonTitle
        {
            get
            {
                return GetProperty(() => CancelButtonTitle);
            }
            set
            {
                SetProperty(() => CancelButtonTitle, value);
            }
        }

        /// <summary>
        /// Identity values read from the device; derived classes may set them, outside code may
        /// only read them.
        /// </summary>
        public string OrderNumber
        {
            get
            {
                return GetProperty(() => OrderNumber);
            }
            protected set
            {
                SetProperty(() => OrderNumber, value);
            }
        }

        public string SerialNumber
        {
            get
            {
                return GetProperty(() => SerialNumber);
            }
            protected set
            {
                SetProperty(() => SerialNumber, value);
            }
        }

        public ProductType ProductType { get; private set; }

        public DeviceIdentType DeviceIdentType { get; private set; }

        public string DeviceName
        {
            get
            {
                return GetProperty(() => DeviceName);
            }
            protected set
            {
                SetProperty(() => DeviceName, value);
            }
        }

        public string SafetyVersion
        {
            get
            {
                return GetProperty(() => SafetyVersion);
            }
            private set
            {
                SetProperty(() => SafetyVersion, value);
            }
        }

        /// <summary>
        /// IsEx, IsSil, SafetyVersion and DetailedVersion can be set only by this class.
        /// </summary>
        public bool IsEx
        {
            get
            {
                return GetProperty(() => IsEx);
            }
            private set
            {
                SetProperty(() => IsEx, value);
            }
        }

        public bool IsSil
        {
            get
            {
                return GetProperty(() => IsSil);
            }
            private set
            {
                SetProperty(() => IsSil, value);
            }
        }

        public string DetailedVersion
        {
            get
            {
                return GetProperty(() => DetailedVersion);
            }
            private set
            {
                SetProperty(() => DetailedVersion, value);
            }
        }

        public string FirmwareVersion
        {
            get
            {
                return GetProperty(() => FirmwareVersion);
            }
            protected set
            {
                SetProperty(() => FirmwareVersion, value);
            }
        }

        public string BluetoothChipName
        {
            get
            {
                return GetProperty(() => BluetoothChipName);
            }
            set
            {
                SetProperty(() => BluetoothChipName, value);
            }
        }

        public string DeviceTag
        {
            get
            {
                return GetProperty(() => DeviceTag);
            }
            protected set
            {
                SetProperty(() => DeviceTag, value);
            }
        }

        public bool IsSelected
        {
            get
            {
                return GetProperty(() => IsSelected);
            }
            set
            {
                SetProperty(() => IsSelected, value);
            }
        }

        /// <summary>
        /// Data objects for the virtual switch, the physical switch and the service operation mode,
        /// replaced only inside this class.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> VirtualSwitch { get; private set; }

        public DataObjectRenlanix<DataObjectValueEnum> PhysicalSwitch { get; private set; }

        public DataObjectRenlanix<DataObjectValueEnum> ServiceOperationMode { get; private set; }

        /// <summary>
        /// The switch position currently chosen in the view; the available choices come from
        /// VirtualSwitchPositions.
        /// </summary>
        public VirtualSwitchPosition SelectedVirtualSwitchPosition
        {
            get
            {
                return GetProperty(() => SelectedVirtualSwitchPosition);
            }
            set
            {
                SetProperty(() => SelectedVirtualSwitchPosition, value);
            }
        }

        public SwitchPositionType SelectedSwitchPosition
        {
            get
            {
                return GetProperty(() => SelectedSwitchPosition);
            }
            set
            {
                SetProperty(() => SelectedSwitchPosition, value);
            }
        }


        /// <summary>
        /// Only this class can set IsControlled.
        /// </summary>
        public bool IsControlled
        {
            get
            {
                return GetProperty(() => IsControlled);
            }
            private set
            {
                SetProperty(() => IsControlled, value);
            }
        }


        public ObservableCollection<ValueDisplayItem<VirtualSwitchPosition>> VirtualSwitchPositions
        {
            get
            {
                return GetProperty(() => VirtualSwitchPositions);
            }
            set
            {
                SetProperty(() => VirtualSwitchPositions, value);
            }
        }

        /// <summary>
        /// The setter writes nothing to the property store itself; it only calls
        /// DisableConnectionMonitoring or EnableConnectionMonitoring, so the getter returns
        /// whatever the store holds under this name.
        /// </summary>
        public bool ConnectionMonitoringDisabled
        {
            get
            {
                return GetProperty(() => ConnectionMonitoringDisabled);
            }
            set
            {
                if (value)
                {
                    DisableConnectionMonitoring();
                }
                else
                {
                    EnableConnectionMonitoring();
                }
            }
        }

        /// <summary>
        /// Path of the test file; IsTestfileAvailable and the WriteTestfileFinished event go with
        /// it.
        /// </summary>
        public string TestfilePath
        {
            get { return GetProperty(() => TestfilePath); }
            set { SetProperty(() => TestfilePath, value); }
        }

        public bool IsTestfileAvailable
        {
            get
            {
                return GetProperty(() => IsTestfileAvailable);
            }
            set
            {
                SetProperty(() => IsTestfileAvailable, value);
            }
        }

        /// <summary>
        /// Each set re-runs UpdateClickerBatteryLevelInfo, because the info text depends on both
        /// this flag and the percentage; whichever is set last yields the final text.
        /// </summary>
        public bool ClickerBatteryLevelPercentageValid
        {
            get
            {
                return GetProperty(() => ClickerBatteryLevelPercentageValid);
            }
            private set
            {
                SetProperty(() => ClickerBatteryLevelPercentageValid, value);
                UpdateClickerBatteryLevelInfo();
                
            }
        }
        
        /// <summary>
        /// Besides rebuilding the info text, the setter raises a change for
        /// ClickerBatteryLevelPercentageString, which is computed and has no setter.
        /// </summary>
        public int ClickerBatteryLevelPercentage
        {
            get
            {
                return GetProperty(() => ClickerBatteryLevelPercentage);
            }
            private set
            {
                SetProperty(() => ClickerBatteryLevelPercentage, value);
                UpdateClickerBatteryLevelInfo();

                RaisePropertiesChanged(nameof(ClickerBatteryLevelPercentageString));
            }
        }

        public string ClickerBatteryLevelInfo
        {
            get
            {
                return GetProperty(() => ClickerBatteryLevelInfo);
            }
            private set
            {
                SetProperty(() => ClickerBatteryLevelInfo, value);
            }
        }


        /// <summary>
        /// Gives the localized "not available" text while the reading is invalid, otherwise the
        /// number in the current UI culture plus " %", for example "75 %".
        /// </summary>
        public string ClickerBatteryLevelPercentageString
        {
            get
            {
                if (!ClickerBatteryLevelPercentageValid) {
                    return Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.NotAvailable;
                }

                return ClickerBatteryLevelPercentage.ToString(CultureInfo.CurrentUICulture) + " %";
            }
        }

        /// <summary>
        /// Setting either the size or the usage recomputes percentage, free bytes and info text, so
        /// the two may be set in any order.
        /// </summary>
        public uint? ClickerMemorySizeBytes
        {
            get
            {
                return GetProperty(() => ClickerMemorySizeBytes);
            }
            private set
            {
                SetProperty(() => ClickerMemorySizeBytes, value);
                UpdateClickerMemoryUsagePercentage();
            }
        }
        
        public uint? ClickerMemoryUsageBytes
        {
            get
            {
                return GetProperty(() => ClickerMemoryUsageBytes);
            }
            private set
            {
                SetProperty(() => ClickerMemoryUsageBytes, value);
                UpdateClickerMemoryUsagePercentage();
            }
        }

        /// <summary>
        /// Derived value written by UpdateClickerMemoryUsagePercentage; its setter does not call
        /// that method again, so there is no recursion.
        /// </summary>
        public uint? ClickerMemoryFreeBytes
        {
            get
            {
                return GetProperty(() => ClickerMemoryFreeBytes);
            }
            private set
            {
                SetProperty(() => ClickerMemoryFreeBytes, value);
            }
        }

        /// <summary>
        /// Builds the clicker memory readout from ClickerMemorySizeBytes and
        /// ClickerMemoryUsageBytes and writes the valid flag, the percentage, the free bytes and
        /// the info text.
        /// </summary>
        private void UpdateClickerMemoryUsagePercentage()
        {
            // Both readings are needed, and a size of zero is rejected before the division.
            if (!ClickerMemorySizeBytes.HasValue ||
                !ClickerMemoryUsageBytes.HasValue ||
                (ClickerMemorySizeBytes.Value == 0)
               )
            {
                // Resets all four outputs together, so the view never shows a percentage or free
                // size left over from an earlier reading.
                ClickerMemoryUsagePercentageValid = false;
                ClickerMemoryUsagePercentage = 0;
                ClickerMemoryUsageInfo = Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.NotAvailable;
                ClickerMemoryFreeBytes = null;

                return;
            }
            ClickerMemoryUsagePercentageValid = true;
            // Computed in double, so 100 times a large uint cannot overflow, then rounded half
            // away from zero: 512 of 1024 bytes gives 50, and 5 of 200 bytes gives 2.5, which
            // becomes 3.
            ClickerMemoryUsagePercentage = (int) Math.Round((100.0 * ClickerMemoryUsageBytes.Value / ClickerMemorySizeBytes.Value), 0, MidpointRounding.AwayFromZero);
            // Free space is size minus usage, for example 1024 - 512 = 512 bytes.
            ClickerMemoryFreeBytes = ClickerMemorySizeBytes.Value - ClickerMemoryUsageBytes.Value;

            // Fills the localized template by replacing the $USEDMEMORY$ and $TOTALMEMORY$
            // placeholders with the usage and size formatted in megabytes.
            ClickerMemoryUsageInfo = Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Clicker_MemoryUsageInfoText.
                Replace("$USEDMEMORY$", Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base.FileSizeCalculator.GetDetailedFileSizeString(ClickerMemoryUsageBytes.Value, Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base.FileSizeUnit.Megabyte)).
                Replace("$TOTALMEMORY$", Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base.FileSizeCalculator.GetDetailedFileSizeString(ClickerMemorySizeBytes.Value, Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base.FileSizeUnit.Megabyte));
        }

        /// <summary>
        /// Maps the battery percentage to a localized text using the threshold constants, checking
        /// from the top down; an invalid reading always gives "not available".
        /// </summary>
        private void UpdateClickerBatteryLevelInfo()
        {
            if (ClickerBatteryLevelPercentageValid)
            {
                // Splits the range at 60 first, then at 80 or 30 inside each half; for example 75
                // gives Good, 80 gives VeryGood, 45 gives Medium and 29 asks for new batteries.
                if (ClickerBatteryLevelPercentage >= ClickerBatteryLevelGood)
                {
                    if (ClickerBatteryLevelPercentage >= ClickerBatteryLevelVeryGood) {
                        ClickerBatteryLevelInfo = Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Clicker_BatteryLevel_VeryGood;
                    } else {
                        ClickerBatteryLevelInfo = Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Clicker_BatteryLevel_Good;
                    }
                }
                else
                {
                    if (ClickerBatteryLevelPercentage >= ClickerBatteryLevelMedium) {
                        ClickerBatteryLevelInfo = Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Clicker_BatteryLevel_Medium;
                    } else {
                        ClickerBatteryLevelInfo = Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Clicker_BatteryLevel_Bad_PleaseChangeBatteries;
                    }
                }
            }
            else
            {
                ClickerBatteryLevelInfo = Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.NotAvailable;
            }
        }

        /// <summary>
        /// Valid only while both memory readings exist and the size is non-zero, as decided in
        /// UpdateClickerMemoryUsagePercentage.
        /// </summary>
        public bool ClickerMemoryUsagePercentageValid
        {
            get
            {
                return GetProperty(() => ClickerMemoryUsagePercentageValid);
            }
            private set
            {
                SetProperty(() => ClickerMemoryUsagePercentageValid, value);
            }
        }

        /// <summary>
        /// The setter also raises a change for ClickerMemoryUsagePercentageString, so the formatted
        /// text follows the number.
        /// </summary>
        public int ClickerMemoryUsagePercentage
        {
            get
            {
                return GetProperty(() => ClickerMemoryUsagePercentage);
            }
            private set
            {
                SetProperty(() => ClickerMemoryUsagePercentage, value);
                RaisePropertiesChanged(nameof(ClickerMemoryUsagePercentageString));
            }
        }

        #endregion
    }
}
