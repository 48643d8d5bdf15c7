/*
 * Backs the main window of a WPF device tool. It builds the ribbon commands, tracks the selected
 * connection type and its saved favorites, drives the busy and progress overlay, and hands user
 * actions to MainLayoutViewModel, which holds the open device panels. Most actions follow one
 * pattern: show a modal selection or settings dialog through WindowHelper, stop if the user
 * cancels, then pass the result to MainLayoutViewModel. That last step is often deferred through
 * the captured dispatcher at ContextIdle after IsBusy is raised. Files come in through OpenFiles,
 * which picks snapshot, database or archive handling by extension, and devices come in through the
 * discovery dialogs or ConnectToFavorite. Statistics events are sent as dialogs open and close,
 * usually paired by the window's Guid.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.FX.App.CDT2.Ui.Account.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Collections.Specialized;
using System.Net;
using System.Net.Mime;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.FX.App.CDT2.Ui.Account.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Account.Views;
using Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.Views;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.ViewModels;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Views;
using DevExpress.Xpf.Bars;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using SciChart.Charting.Visuals.Axes;
using SciChart.Core.Extensions;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Results;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.IO.COM;
using Alrinia.Common.Service.Renlanix.Services;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;
using Alrinia.Client.Modules.ViewTemplates.FX.View.ClickOnceUpdate;
using Alrinia.FX.App.CDT2.Ui.Cloud.Manager.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Cloud.Manager.Views;
using Alrinia.FX.App.CDT2.Ui.Cloud.ServiceRequest;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Views;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.DatasetDiff;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Device.Views;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Views;
using Alrinia.FX.App.CDT2.Ui.ERP.Download;
using Alrinia.FX.App.CDT2.Ui.FirstSteps;
using Alrinia.FX.App.CDT2.Ui.Firmware.Manager;
using Alrinia.FX.App.CDT2.Ui.Monitors;
using Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main;
using Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Monitors.Views;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration;
using Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.ViewModels;
using Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Views;
using Alrinia.FX.App.CDT2.Ui.SnapshotCollector;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.Views;
using Alrinia.FX.App.Common.CS2.Core;
using Alrinia.FX.App.Common.CS2.Core.Service;
using Alrinia.FX.App.Common.Ui.Settings;
using Alrinia.FX.App.Common.Ui.Window.Layout;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Alrinia.Client.Modules.Utils.Common.Logic.Logger;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart;
using Alrinia.FX.App.CDT2.Ui.Monitors.Hart;
using AlriniaView = Alrinia.Client.Modules.Statistics.Common.Logic.Enums.AlriniaView;
using ViewUsageEvent = Alrinia.Client.Modules.Statistics.Common.Logic.Models.ViewUsageEvent;
using AppStartEvent = Alrinia.Client.Modules.Statistics.Common.Logic.Models.AppStartEvent;
using DeviceSearchEvent = Alrinia.Client.Modules.Statistics.Common.Logic.Models.DeviceSearchEvent;
using DEBUG = Alrinia.Client.Modules.Utils.Common.Logic.Logger.DEBUG;
using Alrinia.Client.Modules.Cloud.Common.Logic.Coralink;

namespace Alrinia.FX.App.CDT2.Ui
{
    /// <summary>
    /// The ICancelableProgressBusy members are the busy, message, progress, indeterminate and
    /// cancel-button properties below, all raised through ViewModelBase's Set so views see every
    /// change. The only operation that fills in a cancel action is ConnectToFavorite.
    /// </summary>
    public class MainViewModel : ViewModelBase, IDisposable, ICancelableProgressBusy
    {
        #region Busy / Cancel
        /// <summary>
        /// Captured from the thread that constructs the view model. Every deferred UI step (startup
        /// login, file opening, connecting, busy resets, message boxes) is queued on it at
        /// ContextIdle, so it runs after pending layout and rendering on that thread.
        /// </summary>
        readonly Dispatcher _dispatcher;
        readonly LegalTextsService _legalTextsService;
        /// <summary>
        /// Set by ConnectToFavorite to a closure that cancels its connection attempt. Cancel
        /// invokes it, and nothing else in this class assigns it.
        /// </summary>
        private Action _cancelAction;
        /// <summary>
        /// Replaced with a new collection on each upload run. The upload callback adds every
        /// per-file result to it, and the cloud manager dialog receives a copy afterwards.
        /// </summary>
        private ObservableCollection<CloudResultUploadSnapshot> _snapshotResults;

        /// <summary>
        /// Holds the open snapshot collector window. Its Closed handler resets it to null, so the
        /// next command creates a new window instead of activating a closed one.
        /// </summary>
        private SnapshotCollectorWindow _snapshotCollectorDialog;

        /// <summary>
        /// Same single-instance rule as the collector field, for the network configuration dialog.
        /// </summary>
        private ThirdPartyDeviceIntegrationDialog _thirdPartyDeviceIntegrationDialog;

        /// <summary>
        /// Same single-instance rule, for the device definition dialog.
        /// </summary>
        private ThirdPartyDeviceDefinitionDialog _thirdPartyDeviceDefinitionDialog;


        #endregion

        #region Properties
        /// <summary>
        /// Injected settings, read for user preferences (preferred connection type, auto login,
        /// auto read, data definition selection) and written back when the recent-file list
        /// changes.
        /// </summary>
        public CDT2Settings CDT2Settings { get; }

        private MainLayoutViewModel _mainLayoutViewModel;

        /// <summary>
        /// Connection types offered to the user, built once from ConnectionTypesFactory.
        /// </summary>
        public ObservableCollectionEx<TranslatableValueDisplayItem> Connections { get; }
        /// <summary>
        /// Holds only the favorites of the currently selected connection type.
        /// LoadFavoriteConnections rebuilds it, and it is not edited directly elsewhere.
        /// </summary>
        public ObservableCollection<UiFavoriteConnection> FavoriteConnections { get; }
        public RecentFilesService RecentFilesService { get; }

        /// <summary>
        /// Exposes the shared observer so bindings can reach its online state. Several CanExecute
        /// checks read IsOnline from it.
        /// </summary>
        public InternetConnectionObserver InternetConnectionObserver => InternetConnectionObserver.Instance;

        public MainLayoutViewModel MainLayoutViewModel
        {
            get => _mainLayoutViewModel;
            set => Set(nameof(MainLayoutViewModel), ref _mainLayoutViewModel, value);
        }

        public string Version => ApplicationWideSettings.Instance.ApplicationInfoVersion;

        public string Title => SpecialFolders.ApplicationName;

        #region ProgressBusy/ProgressIndicator Properties
        private bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                Set(nameof(IsBusy), ref _isBusy, value);
                // Raising busy always resets IsIndeterminate to true, so a new busy phase starts
                // without a stale percentage. Clearing busy leaves the flag as it was.
                if (value)
                {
                    IsIndeterminate = true;
                }
            }
        }

        private string _busyMessage;

        public string BusyMessage
        {
            get => _busyMessage;
            set => Set(nameof(BusyMessage), ref _busyMessage, value);
        }

        private double _progress;
        public double Progress
        {
            get => _progress;
            set => Set(nameof(Progress), ref _progress, value);
        }

        private bool _isIndeterminate;
        public bool IsIndeterminate
        {
            get => _isIndeterminate;
            set => Set(nameof(IsIndeterminate), ref _isIndeterminate, value);
        }

        private bool _hideProgress;
        public bool HideProgress
        {
            get => _hideProgress;
            set => Set(nameof(HideProgress), ref _hideProgress, value);
        }

        private bool _showCancelButton;
        public bool ShowCancelButton
        {
            get => _showCancelButton;
            // The three cancel-related setters are private. Only the ConnectToFavorite flow and
            // its cancel closure change them.
            private set => Set(() => ShowCancelButton, ref _showCancelButton, value);
        }

        private string _cancelButtonTitle;
        public string CancelButtonTitle
        {
            get => _cancelButtonTitle;
            private set => Set(() => CancelButtonTitle, ref _cancelButtonTitle, value);
        }

        private bool _canExecuteCancel;
        public bool CanExecuteCancel
        {
            get => _canExecuteCancel;
            private set => Set(() => CanExecuteCancel, ref _canExecuteCancel, value);
        }

        #endregion

        private ConnectionType? _selectedConnection;
        public ConnectionType? SelectedConnection
        {
            get => _selectedConnection;
            set
            {
                Set(() => SelectedConnection, ref _selectedConnection, value);
                // Favorites are reloaded on every assignment, even when the value does not change.
                // This keeps FavoriteConnections and SelectedFavoriteConnection matched to the
                // type. It also runs from the constructor, which is why FavoriteConnections must
                // exist before the first assignment.
                LoadFavoriteConnections();
            }
        }

        private UiFavoriteConnection _selectedFavoriteConnection;
        public UiFavoriteConnection SelectedFavoriteConnection
        {
            get => _selectedFavoriteConnection;
            set => Set(() => SelectedFavoriteConnection, ref _selectedFavoriteConnection, value);
        }

        private bool _isApplicationMenuOpen;
        public bool IsApplicationMenuOpen
        {
            get => _isApplicationMenuOpen;
            set => Set(nameof(IsApplicationMenuOpen), ref _isApplicationMenuOpen, value);
        }

        /// <summary>
        /// Set only by UpdateWindowState from MainView's size. ToggleResizeMainWindow reads it to
        /// decide which way to toggle.
        /// </summary>
        public bool IsDefaultScreenSize
        {
            get => _isDefaultScreenSize;
            set => Set(nameof(IsDefaultScreenSize), ref _isDefaultScreenSize, value);
        }

        private Window _mainView;
        public Window MainView
        {
            get => _mainView;
            set
            {
                _mainView = value;
                // Removing the handler before adding it keeps exactly one subscription when the
                // same window is assigned twice. The setter dereferences the new value right away,
                // so it expects a non-null window.
                _mainView.SizeChanged -= MainViewOnSizeChanged;
                _mainView.SizeChanged += MainViewOnSizeChanged;

                // Sets IsDefaultScreenSize from the window's initial size, before any SizeChanged
                // event has fired.
                UpdateWindowState();
            }
        }

        /// <summary>
        /// Resolved from the locator on every read, so it follows whichever user view model the
        /// locator holds at that moment.
        /// </summary>
        public UserViewModel User => ViewModelLocator.Instance.UserViewModel;
        #endregion

        #region Commands
        public RelayCommand OpenFileCmd { get; }
        public RelayCommand ShowApplicationOptionsCmd { get; }
        public RelayCommand CloseApplicationCmd { get; }
        public RelayCommand DeviceSearchCmd { get; }
        public RelayCommand<UiFavoriteConnection> ConnectToFavoriteCommand { get; }
        public RelayCommand<UiFavoriteConnection> RemoveFromFavoriteConnectionsCommand { get; }
        public RelayCommand<UiFavoriteConnection> SetAsPreferredFavoriteConnectionCommand { get; }
        public RelayCommand<UiFavoriteConnection> SetAsFavoriteConnectionCommand { get; }
        public RelayCommand<ConnectionType> SelectedConnectionChangedCmd { get; }
        public RelayCommand ShowPermissionInfoCmd
        {
            get
            {
                // Created on first access and then cached. The permission info window is shown
                // modally over MainView.
                return _showPermissionInfoCmd ?? (_showPermissionInfoCmd = _showPermissionInfoCmd = new RelayCommand(() =>
                {
                    WindowHelper.ShowWindowModal(MainView, new PermissionInfoWindow(), new PermissionInfoViewModel());
                }));
            }
        }

        public RelayCommand MonitoringPropertiesCmd { get; }
        public RelayCommand OpenProcessDataMonitorCommand { get; }
        public RelayCommand OpenDataObjectMonitorCommand { get; }
        public RelayCommand OpenLongTermRecordingCommand { get; }
        public RelayCommand OpenLiveViewCommand { get; }
        public RelayCommand ShowFirmwareManagerCmd { get; }
        public RelayCommand<string> OpenRecentFileCommand { get; }
        public RelayCommand ClearRecentFilesCommand { get; }
        public RelayCommand CheckForUpdatesCommand { get; }
        public RelayCommand ShowTermsOfUseCommand { get; }
        public RelayCommand ShowDataPrivacyCommand { get; }
        public RelayCommand ShowHelpCommand { get; }
        public RelayCommand ShowAboutCommand { get; }
        public RelayCommand LoadParameterConfigFromServerCmd { get; }
        public RelayCommand ToggleResizeMainWindowCommand { get; }
        public RelayCommand ShowDeviceInfoClientCmd { get; }
        public RelayCommand ShowCalcUnlockCodeDialogCmd { get; }
        public RelayCommand OpenDatasetDiffCommand { get; }
        public RelayCommand<string> UploadSnapshotCmd { get; }
        public RelayCommand DeleteSnapshotsCmd { get; }
        public RelayCommand CreateServiceRequestCommand { get; }
        public RelayCommand OpenKPIAnalysisCmd { get; }
        public RelayCommand ShowSpecialMotorsOverviewCommand { get; }

        public RelayCommand ShowSnapshotCollectorCommand { get; }
        public RelayCommand ShowTorquePivotPointsDialogCmd { get; }
        public RelayCommand StartSearchCommand { get; }
        public RelayCommand OpenDeviceConfigurationDefaultCmd { get; }
        public RelayCommand OpenSnapshotAnalyzerCmd { get; }
        public RelayCommand SaveLoadCdtLicFileCmd { get; }
        public RelayCommand ShowSima2ThirdPartyNetworkConfigurationDialogCommand { get; }
        public RelayCommand ShowSima2ThirdPartyDeviceConfigurationDialogCommand { get; }
        public ICommand CancelButtonCommand { get; set; }
        public RelayCommand<KeyEventArgs> KeyUpCommand { get; }
        public RelayCommand<KeyEventArgs> KeyDownCommand { get; }
        private RelayCommand _showPermissionInfoCmd;



        private RelayCommand _openAlriniaYoutubeVideosCommand;
        public RelayCommand OpenAlriniaYoutubeVideosCommand
        {
            get
            {
                return _openAlriniaYoutubeVideosCommand ?? (_openAlriniaYoutubeVideosCommand = _openAlriniaYoutubeVideosCommand = new RelayCommand(() =>
                {
                    try
                    {
                        // Hands the link to the shell so the system's default handler opens it.
                        // Any launch failure is shown as an error box owned by MainView.
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.youtube.com/playlist?list=PLAYLIST_ID") { UseShellExecute = true });
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowError(MainView, ex);
                    }
                }));
            }
        }



        private RelayCommand<MouseButtonEventArgs> _openDataDefFolderCmd;
        public RelayCommand<MouseButtonEventArgs> OpenDataDefFolderCmd
        {
            get
            {
                return _openDataDefFolderCmd ?? (_openDataDefFolderCmd = new RelayCommand<MouseButtonEventArgs>((args) =>
                {
                    // Only a double click acts. A single click (ClickCount 1) or a triple click
                    // returns without opening anything.
                    if (args.ClickCount != 2)
                    {
                        return;
                    }

                    try
                    {
                        // Opens the user's data definition folder through the shell. Any exception
                        // is swallowed, so the user gets no feedback if the folder cannot be
                        // opened.
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(SpecialFolders.UserDocumentsPathDataDef) { UseShellExecute = true });
                    }
                    catch { }
                }, (args) =>
                {
                    // CanExecute: available only when the current user may load data definition
                    // files.
                    return User.PermissionService.Permissions.CanLoadDataDefinitionFile;
                }));
            }
        }

        private RelayCommand _openModbusRtuMonitorCommand;
        public RelayCommand OpenModbusRtuMonitorCommand
        {
            get
            {
                return _openModbusRtuMonitorCommand ?? (_openModbusRtuMonitorCommand = _openModbusRtuMonitorCommand = new RelayCommand(() =>
                {
                    // The seven monitor commands here differ only in the fieldbus type they pass
                    // to OpenFieldbusMonitor. The demo command passes Testbus.
                    OpenFieldbusMonitor(FieldbusType.ModbusRtu);
                }));
            }
        }

        private RelayCommand _openModbusTcpMonitorCommand;
        public RelayCommand OpenModbusTcpMonitorCommand
        {
            get
            {
                return _openModbusTcpMonitorCommand ?? (_openModbusTcpMonitorCommand = _openModbusTcpMonitorCommand = new RelayCommand(() =>
                {
                    OpenFieldbusMonitor(FieldbusType.ModbusTcp);
                }));
            }
        }

        private RelayCommand _openProfibusMonitorCommand;
        public RelayCommand OpenProfibusMonitorCommand
        {
            get
            {
                return _openProfibusMonitorCommand ?? (_openProfibusMonitorCommand = _openProfibusMonitorCommand = new RelayCommand(() =>
                {
                    OpenFieldbusMonitor(FieldbusType.Profibus);
                }));
            }
        }

        private RelayCommand _openHartMonitorCommand;
        public RelayCommand OpenHartMonitorCommand
        {
            get
            {
                return _openHartMonitorCommand ?? (_openHartMonitorCommand = _openHartMonitorCommand = new RelayCommand(() =>
                {
                    OpenFieldbusMonitor(FieldbusType.Hart);
                }));
            }
        }

        private RelayCommand _openProfinetMonitorCommand;
        public RelayCommand OpenProfinetMonitorCommand
        {
            get
            {
                return _openProfinetMonitorCommand ?? (_openProfinetMonitorCommand = _openProfinetMonitorCommand = new RelayCommand(() =>
                {
                    OpenFieldbusMonitor(FieldbusType.Profinet);
                }));
            }
        }

        private RelayCommand _openEthernetIpMonitorCommand;
        public RelayCommand OpenEthernetIpMonitorCommand
        {
            get
            {
                return _openEthernetIpMonitorCommand ?? (_openEthernetIpMonitorCommand = _openEthernetIpMonitorCommand = new RelayCommand(() =>
                {
                    OpenFieldbusMonitor(FieldbusType.EthernetIp);
                }));
            }
        }

        private RelayCommand _openDemoMonitorCommand;
        public RelayCommand OpenDemoMonitorCommand
        {
            get
            {
                return _openDemoMonitorCommand ?? (_openDemoMonitorCommand = _openDemoMonitorCommand = new RelayCommand(() =>
                {
                    OpenFieldbusMonitor(FieldbusType.Testbus);
                }));
            }
        }

        private RelayCommand _debugTestCmd;
        public RelayCommand DebugTestCmd
        {
            get
            {
                return _debugTestCmd ?? (_debugTestCmd = _debugTestCmd = new RelayCommand(async () =>
                {
                    // Toggles the named test flag through DEBUG. The async lambda awaits nothing.
                    DEBUG.ToggleTestFlag("HART_Discovery");

                }));
            }
        }
        #endregion

        #region Local variables

        /// <summary>
        /// Static, so all instances share it, and it only ever increases. Each fieldbus monitor
        /// window takes the next value as its key suffix, and IsFieldbusMonitorOpen scans suffixes
        /// 1 through this value.
        /// </summary>
        private static int _keyCounter;

        /// <summary>
        /// Base window keys per fieldbus type. ModbusRtu, ModbusTcp and SIMA share "ModbusMonitor",
        /// so an open monitor of any one of them counts as open when checking the others.
        /// </summary>
        private readonly Dictionary<FieldbusType, string> _fieldbusTypeWindowKeyDict = new()
        {
            { FieldbusType.Testbus, "DemoMonitor" },
            { FieldbusType.Hart, "HartMonitor" },
            { FieldbusType.ModbusRtu, "ModbusMonitor" },
            { FieldbusType.ModbusTcp, "ModbusMonitor" },
            { FieldbusType.SIMA, "ModbusMonitor" },
            { FieldbusType.Profibus, "ProfibusMonitor" },
            { FieldbusType.Profinet, "ProfinetMonitor" },
            { FieldbusType.EthernetIp, "EthernetIpMonitor" }
        };
        #endregion

        #region Constructor
        /// <summary>
        /// Order of setup matters here. FavoriteConnections is created before SelectedConnection is
        /// first assigned, because the setter repopulates that collection. MainLayoutViewModel is
        /// created only after the user's permission service is reachable through User.
        /// </summary>
        public MainViewModel(CDT2Settings cdt2Settings, RecentFilesService recentFilesService, LegalTextsService legalTextsService)
        {
            CDT2Settings = cdt2Settings;
            RecentFilesService = recentFilesService;
            _legalTextsService = legalTextsService;

            _dispatcher = Dispatcher.CurrentDispatcher;

            // This helper and DatadefinitionFromDeviceService, set a few lines below, get the same
            // local data definition root, so both work on one folder.
            Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataDefinitionHelper.LocalDataDefRootPath = SpecialFolders.AppDocumentsPathDataDefs;

            if (CDT2Settings != null)
            {
                // Verbose IO logging is taken from the user setting once, at construction.
                IoLogger.UseLogVerbose = CDT2Settings.UserSettings.LogCompleteCommunication;
            }

            RecentFilesService.RecentFilesChanged += RecentFilesServiceOnRecentFilesChanged;
            // Same root path as the helper above, for the service that handles definitions coming
            // from devices.
            DatadefinitionFromDeviceService.LocalDataDefRootPath = SpecialFolders.AppDocumentsPathDataDefs;

            OpenRecentFileCommand = new RelayCommand<string>(OpenRecentFile);
            // CanExecute is false while the recent-file list is empty.
            ClearRecentFilesCommand = new RelayCommand(ClearRecentFiles, () => RecentFilesService.RecentFiles.Any());
            ShowDataPrivacyCommand = new RelayCommand(ShowDataPrivacy);
            ShowTermsOfUseCommand = new RelayCommand(ShowTermsOfUse);
            CheckForUpdatesCommand = new RelayCommand(CheckForUpdates);
            ShowHelpCommand = new RelayCommand(ShowHelp);
            ShowAboutCommand = new RelayCommand(ShowAbout);
            StartSearchCommand = new RelayCommand(StartSearch);

            OpenFileCmd = new RelayCommand(OnOpenFileCmdExecuted);
            ShowApplicationOptionsCmd = new RelayCommand(OnShowApplicationOptionsCmdExecuted);
            CloseApplicationCmd = new RelayCommand(OnCloseApplicationCmdExecuted);
            // Search stays disabled until a concrete connection type is chosen; both null and
            // Unknown disable it.
            DeviceSearchCmd = new RelayCommand(OnDeviceSearchCmdExecuted, () => SelectedConnection.HasValue && SelectedConnection.Value != ConnectionType.Unknown);

            // Favorite command guards: connecting needs any non-null entry. Removing needs the
            // entry in the current list. Making it preferred needs it listed and not already
            // preferred. Marking it as favorite needs it listed and neither favorite nor
            // preferred.
            ConnectToFavoriteCommand = new RelayCommand<UiFavoriteConnection>(ConnectToFavorite, o => o != null);
            RemoveFromFavoriteConnectionsCommand = new RelayCommand<UiFavoriteConnection>(RemoveFromFavoriteConnections, o => FavoriteConnections.Contains(o));
            SetAsPreferredFavoriteConnectionCommand = new RelayCommand<UiFavoriteConnection>(SetAsPreferredFavoriteConnection, o => FavoriteConnections.Contains(o) && o is { IsPreferred: false });
            SetAsFavoriteConnectionCommand = new RelayCommand<UiFavoriteConnection>(SetAsFavoriteConnection, o => FavoriteConnections.Contains(o) && o is { IsFavorite: false, IsPreferred: false });
            // Lets the view push a new type through a command. The value goes through the property
            // setter, so favorites reload.
            SelectedConnectionChangedCmd = new RelayCommand<ConnectionType>(value => SelectedConnection = value);

            MonitoringPropertiesCmd = new RelayCommand(OnMonitoringPropertiesCmdExecuted);
            OpenProcessDataMonitorCommand = new RelayCommand(OnOpenProcessDataMonitorCmdExecuted);
            OpenDataObjectMonitorCommand = new RelayCommand(OnOpenDataObjectMonitorCmdExecuted);
            OpenLongTermRecordingCommand = new RelayCommand(OnOpenLongTermRecordingCmdExecuted);
            OpenLiveViewCommand = new RelayCommand(OnOpenLiveViewCmdExecuted);
            OpenDeviceConfigurationDefaultCmd = new RelayCommand(OpenDeviceConfigurationDefault);
            ShowFirmwareManagerCmd = new RelayCommand(ShowFirmwareManager);
            // Commands that reach the server or cloud are disabled while the observer reports
            // offline. Some of them also require a specific permission of the current user.
            LoadParameterConfigFromServerCmd = new RelayCommand(LoadParameterConfigFromServer, () => InternetConnectionObserver.IsOnline);
            ToggleResizeMainWindowCommand = new RelayCommand(ToggleResizeMainWindow);
            ShowDeviceInfoClientCmd = new RelayCommand(ShowDeviceInfoClient, () => InternetConnectionObserver.IsOnline && ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanDeviceDocuDownload);
            ShowCalcUnlockCodeDialogCmd = new RelayCommand(ShowCalcUnlockCodeDialog);
            OpenDatasetDiffCommand = new RelayCommand(OpenDatasetDiff);
            UploadSnapshotCmd = new RelayCommand<string>(UploadSnapshot, _ => InternetConnectionObserver.IsOnline && ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanCloudUploadSnapshot);
            DeleteSnapshotsCmd = new RelayCommand(DeleteSnapshots, () => InternetConnectionObserver.IsOnline);
            CreateServiceRequestCommand = new RelayCommand(CreateServiceRequest, () => InternetConnectionObserver.IsOnline && ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanCreateServiceRequest);
            OpenKPIAnalysisCmd = new RelayCommand(OpenKPIAnalysis);
            ShowTorquePivotPointsDialogCmd = new RelayCommand(ShowTorquePivotPointsDialog);
            OpenSnapshotAnalyzerCmd = new RelayCommand(OpenSnapshotAnalyzer);
            SaveLoadCdtLicFileCmd = new RelayCommand(SaveLoadCdtLicFile);
            // The cancel button only works while CanExecuteCancel is set, which ConnectToFavorite
            // does only for the length of a connection attempt.
            CancelButtonCommand = new RelayCommand(Cancel, () => CanExecuteCancel);
            ShowSpecialMotorsOverviewCommand = new RelayCommand(ShowSpecialMotorsOverview, () => ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanEditSpecialMotors);

            ShowSnapshotCollectorCommand = new RelayCommand(ShowSnapshotCollector, () => ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.HasSnapshotCollectorAccess);

            ShowSima2ThirdPartyNetworkConfigurationDialogCommand = new RelayCommand(ShowSima2ThirdPartyNetworkConfigurationDialog,
                () => ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.HasSima2ThirdPartyNetworkConfigurationAccess);

            ShowSima2ThirdPartyDeviceConfigurationDialogCommand = new RelayCommand(ShowSima2ThirdPartyDeviceConfigurationDialog,
                () => ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.HasSima2ThirdPartyDeviceConfigurationAccess);


            KeyUpCommand = new RelayCommand<KeyEventArgs>(KeyUp);
            KeyDownCommand = new RelayCommand<KeyEventArgs>(KeyDown);

            // Connection entries come from ConnectionTypesFactory once and are not rebuilt here.
            Connections = new ObservableCollectionEx<TranslatableValueDisplayItem>(ConnectionTypesFactory.Create());
            FavoriteConnections = new ObservableCollection<UiFavoriteConnection>();
            // Any change in the shared favorites store reloads the filtered list for the current
            // type.
            FavoriteConnectionService.Instance.FavoriteConnectionsChanged += InstanceOnFavoriteConnectionsChanged;

            // The saved preferred type is applied first and already loads its favorites. If it is
            // missing or Unknown, Bluetooth is assigned instead, which loads favorites a second
            // time for Bluetooth.
            SelectedConnection = CDT2Settings.UserSettings.PreferredConnectionType;
            if (!SelectedConnection.HasValue || SelectedConnection.Value == ConnectionType.Unknown)
            {
                SelectedConnection = ConnectionType.Bluetooth;
            }

            MainLayoutViewModel = new MainLayoutViewModel(User.PermissionService);

            // Registers the data object text resources with the localization service so their
            // strings can be looked up there.
            LocalizationService.Instance.AddDataObjectResource(DataObjectTexts.ResourceManager);

            // Dataset diff windows request a new device through the default messenger, with this
            // instance registered as the recipient.
            Messenger.Default.Register(this, new Action<DatasetDiffNewDeviceMessage>(HandleDatasetDiffNewDeviceMessage));
            // Loads the communication configuration once, at the end of construction.
            Alrinia.Common.Service.Renlanix.CommunicationConfigProvider.Load();
        }
        #endregion

        /// <summary>
        /// Runs in a fixed order: permissions are saved while the user state still exists, then
        /// every service created through ServiceFactory is disposed, and the application temp
        /// folder is deleted last.
        /// </summary>
        public void Dispose()
        {
            User.PermissionService.SavePermissionsIfOnline();

            ServiceFactory.DisposeAll();
            SpecialFolders.DeleteTempFolder();
        }

        #region IMethods
        /// <summary>
        /// Startup sequence. Display metrics are collected synchronously and the start statistics
        /// event is sent from a background task that is never awaited. The user is then
        /// initialized, and login plus startup-file handling are queued at ContextIdle. Nothing
        /// inside is awaited, so the returned task completes before that queued work runs.
        /// </summary>
        public async Task Init()
        {
            var window = Application.Current.MainWindow;
            var displayResolution = string.Empty;
            var displaySizeInInch = string.Empty;
            // Formatted with the invariant culture, so a scale of 1.25 is sent as "1.25" whatever
            // the user's locale.
            var zoomFactor = CDT2Settings.UserSettings.FontScale.ToString(CultureInfo.InvariantCulture);

            try
            {
                // Hier wird der DPI Wert des aktuellen Monitors ausgelesen.
                // Bei einem DPI-Wert von 96 entspricht eine Pixel einem Point.
                var dpi = DevExpress.Xpf.Core.Native.ScreenHelper.CurrentDpi;
                var screenHelper = Alrinia.FX.App.Common.Ui.Window.Layout.ScreenHelper.GetScreenFrom(window);

                // Working area size as whole numbers in invariant format; for example, 1920 by
                // 1040 becomes "1920x1040".
                displayResolution = screenHelper.WorkingArea.Width.ToString("f0", CultureInfo.InvariantCulture) + "x" +
                                    screenHelper.WorkingArea.Height.ToString("f0", CultureInfo.InvariantCulture);

                // The diagonal in pixels divided by DPI gives inches. A 1920 by 1080 area at 96
                // DPI gives sqrt(1920² + 1080²) ≈ 2202.9 pixels, and 2202.9 / 96 ≈ 22.9, which is
                // sent as "22.9".
                var totalPixels = Math.Sqrt(Math.Pow(screenHelper.WorkingArea.Width, 2) + Math.Pow(screenHelper.WorkingArea.Height, 2));
                var inInch = totalPixels / dpi;

                displaySizeInInch = Math.Round(inInch, 1).ToString("f1", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // On any failure, resolution and size stay empty strings and startup goes on.
                Log.Error(ex);
            }

            // Immediately send any AppStartEvent (before its value is potentially altered by us logging in).
            Task.Run(async () =>
            {
                // Check if "AUMAnet" is available
                var isAlriniaNetAvailable = await InternetConnectionObserver.IsAumanetAvailable();
                var manufacturer = string.Empty;
                var model = string.Empty;

                try
                {
                    // Determine whether the app runs within a virtual machine.
                    var computerSystemClass = new ManagementClass("Win32_ComputerSystem");

                    // Reads Manufacturer and Model from the WMI class Win32_ComputerSystem and
                    // stops at the first instance where both are non-empty. If reading either
                    // property throws, the catch logs it and whatever was read before is kept.
                    if (computerSystemClass.GetInstances().Count > 0)
                    {
                        foreach (var foundManagementObject in computerSystemClass.GetInstances())
                        {
                            if (foundManagementObject is ManagementObject managementObject)
                            {
                                manufacturer = managementObject["Manufacturer"].ToString();
                                model = managementObject["Model"].ToString();

                                if (!string.IsNullOrEmpty(manufacturer) && !string.IsNullOrEmpty(model))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }

                // Sent from the background task with the values gathered before login. The
                // preferred connection type is converted to the statistics medium first.
                AlriniaStatisticsLogger.SendEvent(
                    new AppStartEvent(Version,
                        CDT2Settings.UserSettings.Language,
                        isAlriniaNetAvailable,
                        displaySizeInInch,
                        displayResolution,
                        ConnectionMediumConverter.Convert(CDT2Settings.UserSettings.PreferredConnectionType),
                        Environment.OSVersion.VersionString,
                        manufacturer,
                        model,
                        zoomFactor));

                Log.Info(isAlriniaNetAvailable ? "Current user is connected to AUMAnet" : "Current user is NOT connected to AUMAnet");
            });

            // Runs synchronously, before the login block below is even queued.
            User.Init();

            // Queued at ContextIdle, so it starts only once the dispatcher has no higher-priority
            // work, after the main window has had its first layout and render.
            _dispatcher.BeginInvoke(new Action(async () =>
            {
                var settings = ViewModelLocator.Instance.Settings;

                // Online: an optional first-steps window, then auto login with the login dialog as
                // fallback, or the login dialog directly. Offline: both are skipped and the user
                // view model switches to its offline state with messages.
                if (Client.Modules.Core.Common.Logic.Base.InternetConnection.InternetConnectionObserver.Instance.IsOnline)
                {
                    if (settings.UserSettings.ShowFirstStepsWithAlriniaCdtOnStartup)
                    {
                        try
                        {
                            var firstStepsWindowViewModel = new FirstStepsWindowViewModel();
                            WindowHelper.ShowWindowModal(MainView, new FirstStepsWindow(), firstStepsWindowViewModel);
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                        }
                    }

                    if (settings.UserSettings.AutoLogin)
                    {
                        var success = await User.AutoLoginIfEnabled(settings);

                        if (!success)
                        {
                            User.OpenLoginDialog();
                        }
                    }
                    else
                    {
                        User.OpenLoginDialog();
                    }
                }
                else
                {
                    await User.SetOfflineStateWithMessages();
                }

                if (ViewModelLocator.Instance.StartupArguments.Count > 0)
                {
                    string fileToOpen;

                    try
                    {
                        Log.Debug("Opened with File Argument: {0}", ViewModelLocator.Instance.StartupArguments.First());

                        var uri = new Uri(ViewModelLocator.Instance.StartupArguments.First());
                        fileToOpen = uri.LocalPath;

                        Log.Debug("Converted to local path: {0}", fileToOpen);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowError(MainView, ex);
                        return;
                    }

                    // The busy overlay stays up for the whole OpenFiles call.
                    IsBusy = true;

                    await OpenFiles(fileToOpen);

                    IsBusy = false;
                }
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// async void, so callers cannot await it. It does nothing unless update checks are enabled
        /// in the user settings, and it evaluates a result only when the check returned one.
        /// </summary>
        public async void AutoCheckForUpdates()
        {
            if (CDT2Settings.UserSettings.CheckForUpdates)
            {
                var clickOnceUpdateCheck = new ClickOnceUpdateCheck(false);

                var updateCheckInfo = await clickOnceUpdateCheck.CheckForUpdates();

                if (updateCheckInfo != null)
                {
                    clickOnceUpdateCheck.EvaluateUpdateCheckResult(updateCheckInfo);
                }
            }
        }

        /// <summary>
        /// Checks if a field bus monitor of the specified type is open.
        /// </summary>
        /// <param name="connectionType">Type of the field bus monitor.</param>
        /// <returns><c>true</c> if a field bus monitor of the specified type is open; otherwise, <c>false</c>.</returns>
        public bool IsFieldbusMonitorOpen(ConnectionType connectionType)
        {
            // Connection types with no entry map to FieldbusType.Undefined, which has no entry in
            // the key table and would throw here. Callers pass only fieldbus connection types.
            var key = _fieldbusTypeWindowKeyDict[MapToFieldbusType(connectionType)];
            // Checks each numbered key from 1 to _keyCounter. After opening ModbusRtu (1),
            // Profibus (2) and ModbusTcp (3), a check for ModbusRTU looks at ModbusMonitor1 to
            // ModbusMonitor3 and finds 1 and 3 open. When the counter is 0 the range is empty and
            // the result is false.
            return Enumerable.Range(1, _keyCounter).Any(i => WindowHelper.IsOpen(key + i));
        }

        /// <summary>
        /// Entry point for dataset comparison. An existing comparison window is brought forward.
        /// Otherwise the user is offered the open devices and their configurations, or, with no
        /// panels open, a device type selection whose default dataset is compared. The argument
        /// only reaches the selector view model, and the parameterless command passes null.
        /// </summary>
        public void OpenDatasetDiff(RenlanixDeviceInfoService renlanixDeviceInfoService)
        {
            if (WindowHelper.BringToFrontIfOpen("DatasetDiffWindow"))
            {
                return;
            }

            if (MainLayoutViewModel.Children.Any())
            {
                // Dialog with active devices and their parameter sets
                var activeDevices = MainLayoutViewModel.GetDevices();

                var selectedDevices = new List<DatasetDiffSelectorDevice>();

                foreach (var device in activeDevices)
                {
                    // Panels with a physical device report that device's live identity values.
                    // Panels without one use their own stored values and are flagged as offline.
                    var selectorDevice = new DatasetDiffSelectorDevice
                    {
                        DeviceName = device.HasPhysicalDevice
                                         ? device.PhysicalDeviceViewModel.DeviceName
                                         : device.DisplayName,
                        SerialNumber = device.HasPhysicalDevice
                                           ? device.PhysicalDeviceViewModel.SerialNumber
                                           : device.SerialNumber,
                        OrderNumber = device.HasPhysicalDevice
                                          ? device.PhysicalDeviceViewModel.OrderNumber
                                          : device.OrderNumber,
                        FirmwareVersion = device.HasPhysicalDevice
                                              ? device.PhysicalDeviceViewModel.FirmwareVersion
                                              : device.FirmwareVersion,
                        IsOfflineDevice = !device.HasPhysicalDevice,
                    };

                    // Only configuration children become selectable entries. Configurations loaded
                    // from a plain or snapshot file also carry their absolute file name.
                    var deviceConfigs = device.Children.Where(x => x is DeviceConfigViewModel).Cast<DeviceConfigViewModel>();
                    foreach (var deviceConfig in deviceConfigs)
                    {
                        var deviceConfigNode = new ConfigurationWrapper
                        {
                            RenlanixDeviceInfoService = deviceConfig.RenlanixDeviceInfoService,
                        };

                        if (deviceConfig.IsFromFile || deviceConfig.IsFromSnapshotFile)
                        {
                            deviceConfigNode.IsFromFile = true;
                            deviceConfigNode.FileName = deviceConfig.FileNameAbs;
                        }

                        selectorDevice.Configurations.Add(deviceConfigNode);
                    }

                    selectedDevices.Add(selectorDevice);
                }

                var datasetDiffSelectorViewModel = new DatasetDiffSelectorViewModel(selectedDevices, renlanixDeviceInfoService);

                // If the user cancels, we cancel too
                if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new DatasetDiffSelectorWindow(), datasetDiffSelectorViewModel))
                {
                    return;
                }

                // Flattens the tree, keeps the entries marked for comparison and sorts
                // MasterDevice true before false. The master's configuration therefore comes first
                // and becomes the base of a new comparison window.
                var selectedConfigurations = datasetDiffSelectorViewModel.Devices.SelectMany(x => x.Children.Cast<ConfigurationTreeViewItem>())
                                                                         .Where(s => s.AddToComparison)
                                                                         .OrderByDescending(x => x.MasterDevice)
                                                                         .ToList();

                OpenDatasetDiffWithDevices(selectedConfigurations);
            }
            else
            {
                var selectDeviceTypeViewModel = new SelectDeviceTypeWindowViewModel(User.PermissionService.UserInfoManager, true);

                // If the user cancels, we cancel too
                if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new SelectDeviceTypeWindow(), selectDeviceTypeViewModel))
                {
                    return;
                }

                // Passing true asks for the device type's default dataset as the comparison entry.
                OpenDatasetDiffWithDevice(selectDeviceTypeViewModel.RenlanixDeviceInfoService, true);
            }
        }

        /// <summary>
        /// Null or empty input does nothing. Otherwise the files are dispatched by extension, as
        /// described below.
        /// </summary>
        public async Task OpenFiles(params string[] fileNames)
        {
            if (fileNames == null || !fileNames.Any())
            {
                return;
            }

            // Extensions are compared in lower case, and .bin files take precedence. For ["a.bin",
            // "b.cdb", "c.zip"] only a.bin is opened and the other two are ignored. Without any
            // .bin, only the .cdb files are opened. Without either, each file goes through
            // OpenFile in turn.
            var bins = fileNames.Where(x => x.ToLower().EndsWith(".bin")).ToList();
            if (bins.Any())
            {
                // Datei ist ein Snapshot
                var snapshotFiles = SnapshotManager.CreateSnapshotDetailFiles(bins.ToArray());
                // All .bin files are wrapped as snapshot detail files and opened together under
                // one tag with the characteristics and histograms caption.
                await MainLayoutViewModel.OpenFilesFromTag(snapshotFiles.ToList(), SoftwareTexts.T_SelectDeviceFilesWindow_CharacteristicsAndHistograms, ViewModelLocator.Instance.RecentFilesService, CDT2Settings);
                return;
            }

            var cdbs = fileNames.Where(x => x.ToLower().EndsWith(".cdb")).ToList();
            if (cdbs.Any())
            {
                await OpenCdbFiles(cdbs);
                return;
            }

            foreach (var fileName in fileNames)
            {
                await OpenFile(fileName, RecentFilesService, CDT2Settings, ViewModelLocator.Instance.MainView);
                // Added to the recent files whatever OpenFile returned.
                RecentFilesService.Add(fileName);
            }
        }

        /// <summary>
        /// Opens one snapshot-style file into a new device panel. Returns false if the file is
        /// invalid, an archive holds no usable files, the user cancels file selection, or the user
        /// cancels the data definition dialog. Returns true once the panel has read the files. The
        /// panel is created before the data definition question, so a cancel there returns false
        /// after the panel was added.
        /// </summary>
        public async Task<bool> OpenFile(string fileName, RecentFilesService recentFilesService, CDT2Settings cdt2Settings, Window? owner)
        {
            // The condition short-circuits, so IsValid is read only when CreateSnapshotFile
            // succeeded.
            if (!SnapshotManager.CreateSnapshotFile(fileName, out var snapshotFile) || !snapshotFile.IsValid)
            {
                Log.Warning("Die Datei ist nicht gültig! {0}", snapshotFile.InfoText);
                MessageBoxEx.Show(owner, SoftwareTexts.T_DeviceCollectionViewModel_TheFileIsNotValid, SoftwareTexts.T_Information, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            if (snapshotFile.IsZipFile)
            {
                var files = snapshotFile.Files;

                if (files.Count == 0)
                {
                    Log.Warning("Es sind keine Dateien enthalten!");
                    MessageBoxEx.Show(owner, SoftwareTexts.T_DeviceCollectionViewModel_ThereAreNoEvaluableFilesIncluded, SoftwareTexts.T_Information, MessageBoxButton.OK, MessageBoxImage.Information);
                    return false;
                }

                // Filtering only applies to archives with more than one file. A single-file
                // archive is opened as it is.
                if (files.Count > 1)
                {
                    // Chart files and event log files are removed when the user lacks the matching
                    // permission.
                    if (!User.PermissionService.Permissions.HasChartViewerAccess)
                    {
                        // Remove Chart from SnapshotFile
                        snapshotFile.Files.RemoveWhere(x => x.ControlFileType == ControlFileType.ChartFile);
                    }

                    if (!User.PermissionService.Permissions.HasELVAccess)
                    {
                        // Remove ELV from SnapshotFile
                        snapshotFile.Files.RemoveWhere(x => x.ControlFileType == ControlFileType.EventLogFile);
                    }

                    // The count is read again after the removals, and the selection dialog appears
                    // only while more than one file remains.
                    if (files.Count > 1)
                    {
                        var selectFilesViewModel = new SelectDeviceFilesViewModel(snapshotFile);

                        // Cancelling the dialog, or deselecting every file, deletes the unzipped
                        // folder and aborts.
                        if (!await WindowHelper.ShowWindowModalAsync(owner, new SelectDeviceFilesWindow(), selectFilesViewModel) ||
                            !snapshotFile.Files.Any())
                        {
                            // delete unzipped folder
                            DeleteDirectory(snapshotFile.UnzippedFolderPath);
                            return false;
                        }
                    }
                }
            }

            RenlanixDeviceInfoService? renlanixDeviceInfoService;
            DeviceLayoutViewModel? newDevicePanel;
            // Panel naming: with several serial numbers, a warning is shown and the panel is named
            // after the file name without its extension ("unit7.zip" gives "unit7"). Empty serial
            // numbers get the same file-based name without a warning. Otherwise the panel is keyed
            // by the single serial number.
            if (snapshotFile.HasMultipleSerialNumbers)
            {
                MessageBoxEx.ShowWarning(SoftwareTexts.T_MainLayoutViewModel_MultipleSerialNnumbersFound);
                newDevicePanel = MainLayoutViewModel.CreateAndAddDeviceVMFromTag(Path.GetFileNameWithoutExtension(fileName), User.PermissionService.UserInfoManager, snapshotFile.ProductType, snapshotFile.Variant);
            }
            else if (snapshotFile.HasEmptySerialNumbers)
            {
                newDevicePanel = MainLayoutViewModel.CreateAndAddDeviceVMFromTag(Path.GetFileNameWithoutExtension(fileName), User.PermissionService.UserInfoManager, snapshotFile.ProductType, snapshotFile.Variant);
            }
            else
            {
                newDevicePanel = MainLayoutViewModel.CreateAndAddDeviceVM(snapshotFile.SerialNumber, User.PermissionService.UserInfoManager, snapshotFile.ProductType, snapshotFile.Variant);
            }

            // Registers the unzipped folder with the new panel.
            newDevicePanel.AddTempFolderPath(snapshotFile.UnzippedFolderPath);

            renlanixDeviceInfoService = null;
            // The data definition choice is offered only when the snapshot holds a device
            // configuration or an event log. The configuration's dataset version, if there is one,
            // is the suggested default. Otherwise the service stays null.
            if (snapshotFile.Files.Any(x => x is SnapshotDetailFileDeviceConfig or SnapshotDetailFileEventLog))
            {
                var versionFromFile = snapshotFile.GetDeviceConfigFile()?.Dataset?.Version;

                if (!CheckShowSelectionOfDataDefinitionDialog(snapshotFile.ProductType,
                                                              snapshotFile.Variant,
                                                              snapshotFile.DeviceIdentType.GetGeneration(),
                                                              versionFromFile,
                                                              out renlanixDeviceInfoService))
                {
                    return false;
                }
            }

            // read files
            await newDevicePanel.OpenFiles(snapshotFile.Files, recentFilesService, cdt2Settings, fileName, renlanixDeviceInfoService);

            return true;
        }

        /// <summary>
        /// Shows the device type selection modally over the main window. On cancel it returns false
        /// with a null out value. On OK it returns true, and the view model carries the chosen
        /// RenlanixDeviceInfoService and SelectedInfo. Used by the commands that open a tool for a
        /// device type without a connected device.
        /// </summary>
        public bool OpenDeviceSelectionWindow(out SelectDeviceTypeWindowViewModel selectDeviceTypeVM)
        {
            var selectDeviceTypeViewModel = new SelectDeviceTypeWindowViewModel(User.PermissionService.UserInfoManager, true);

            selectDeviceTypeVM = null;
            // If the user cancels, we cancel too
            if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new SelectDeviceTypeWindow(), selectDeviceTypeViewModel))
            {
                return false;
            }

            selectDeviceTypeVM = selectDeviceTypeViewModel;

            return true;
        }

        /// <summary>
        /// Rebuilds the list from the shared store's entries for the selected type. Order:
        /// preferred first, then favorites, then by the first LastConnected entry, latest first.
        /// Each entry goes through CreateInstanceCopyValues before it is listed.
        /// </summary>
        private void LoadFavoriteConnections()
        {
            var loadedFavoriteConnections = FavoriteConnectionService.Instance.FavoriteConnections
                                                                     .Where(x => x.ConnectionType == SelectedConnection)
                                                                     .Select(UiFavoriteConnection.CreateInstanceCopyValues)
                                                                     .OrderByDescending(x => x.IsPreferred)
                                                                     .ThenByDescending(x => x.IsFavorite)
                                                                     .ThenByDescending(x => x.LastConnected.FirstOrDefault())
                                                                     .ToList();

            // Cleared and refilled in place, so bindings to this collection instance see the new
            // contents.
            FavoriteConnections.Clear();
            foreach (var loadedFavoriteConnection in loadedFavoriteConnections)
            {
                FavoriteConnections.Add(loadedFavoriteConnection);
            }

            if (SelectedConnection.HasValue)
            {
                // Picks the preferred entry, otherwise the first one in sort order, and null when
                // the list is empty.
                SelectedFavoriteConnection = FavoriteConnections.FirstOrDefault(x => x.ConnectionType == SelectedConnection.Value && x.IsPreferred) ??
                                             FavoriteConnections.FirstOrDefault(x => x.ConnectionType == SelectedConnection.Value);
            }
            else
            {
                SelectedFavoriteConnection = null;
            }
        }

        private void ShowCalcUnlockCodeDialog()
        {
            var view = new CalcUnlockCodeWindow();
            // The opening and closing ViewUsageEvent carry the same window Guid so they can be
            // paired. The closing one is sent from Closed because this window is shown
            // non-modally.
            view.Closed += (_, _) => AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.UnlockCodeDialog, view.Guid.ToString(), isActive: false));

            var vm = new CalcUnlockCodeViewModel(ViewModelLocator.Instance.UserViewModel.Email);

            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.UnlockCodeDialog, view.Guid.ToString(), isActive: true));
            WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, view, vm);
        }

        private void ShowTermsOfUse()
        {
            _legalTextsService.ShowTermsOfUseNoButtons(LocalizationService.Instance.CurrentCulture, MainView);
        }

        private void ShowDataPrivacy()
        {
            _legalTextsService.ShowPrivacyPolicyNoButtons(LocalizationService.Instance.CurrentCulture, MainView);
        }

        private void ShowDeviceInfoClient()
        {
            IEnumerable<DeviceLayoutViewModel> activeDevices = MainLayoutViewModel.GetDevices();

            DeviceInfoClientDialog dialog = new DeviceInfoClientDialog();
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.DeviceInfoClientDialog, dialog.Guid.ToString(), isActive: true));
            // Passes the serial number of the first active panel, or null when no panel is active.
            var vm = new DeviceInfoClientViewModel(activeDevices.FirstOrDefault(x => x.IsActive)?.SerialNumber);

            // Modal, so the closing usage event is sent right after the dialog returns.
            WindowHelper.ShowWindowModal(MainView, dialog, vm);
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.DeviceInfoClientDialog, dialog.Guid.ToString(), isActive: false));
        }

        private void ShowAbout()
        {
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new AboutWindow(), new AboutWindowViewModel());
        }

        private void ShowHelp()
        {
        }

        private bool _isDefaultScreenSize;
        /// <summary>
        /// Toggles against the current state. At exactly 1280 by 800 the window is maximized. At
        /// any other size it is restored to Normal and set to 1280 by 800, which UpdateWindowState
        /// then reports as the default size.
        /// </summary>
        private void ToggleResizeMainWindow()
        {
            var window = ViewModelLocator.Instance.MainView;

            if (IsDefaultScreenSize)
            {
                window.WindowState = WindowState.Maximized;
            }
            else
            {
                window.WindowState = WindowState.Normal;
                window.Height = 800;
                window.Width = 1280;
            }
        }

        private void UpdateWindowState()
        {
            // Comparing against double.Epsilon amounts to exact equality, so a width of 1280.5
            // already counts as not default.
            if (Math.Abs(MainView.Width - 1280) < double.Epsilon && Math.Abs(MainView.Height - 800) < double.Epsilon)
            {
                IsDefaultScreenSize = true;
            }
            else
            {
                IsDefaultScreenSize = false;
            }
        }

        private void MainViewOnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateWindowState();
        }

        private void ClearRecentFiles()
        {
            RecentFilesService.RecentFiles.Clear();
        }

        /// <summary>
        /// async void wrapper so the command can start the upload. UploadSnapshotAsync does the
        /// work.
        /// </summary>
        public async void UploadSnapshot(string fileName)
        {
            await UploadSnapshotAsync(fileName);
        }

        /// <summary>
        /// With a file name, that one file is uploaded. With null or empty, the user picks one or
        /// more snapshot archives in the snapshots folder, and a cancelled dialog stops here.
        /// Progress is shown in a modal window, followed by the cloud manager with every result
        /// collected.
        /// </summary>
        public async Task UploadSnapshotAsync(string? fileName)
        {
            List<string> fileNameList = new List<string>();

            if (string.IsNullOrEmpty(fileName))
            {
                if (!OpenFileDialogEx.ShowDialog(fileNameList, new FileDialogSettings(SpecialFolders.UserDocumentsPathSnapshots,
                                                                                       "UploadSnapshot",
                                                                                       new List<FileExtensionType> { FileExtensionType.Zip },
                                                                                       new List<FileGroupExtensionType> { FileGroupExtensionType.SnapshotFiles })))
                {
                    return;
                }
            }
            else
            {
                fileNameList.Add(fileName);
            }

            var progressViewModel = new ProgressViewModel(SoftwareTexts.T_Ribbon_UploadSnapshot,
                                                          async (cancel, progressHandler) =>
                                                          {
                                                              // Progress counts files. For three files, InfoMax
                                                              // and the total are 3, and the first update shows 1
                                                              // of 3 with the first file's name.
                                                              progressHandler.SetTotalNumber(fileNameList.Count);
                                                              progressHandler.InfoTitle = fileNameList.Count == 1 ? SoftwareTexts.T_CloudManagerViewModel_TheSelectedSnapshotIsBeingUploaded : SoftwareTexts.T_CloudManagerViewModel_TheSelectedSnapshotsAreBeingUploaded;
                                                              progressHandler.InfoMax = fileNameList.Count;

                                                              int idx = 0;

                                                              void UpdateUi(ProgressHandler vm, int currentFileIdx)
                                                              {
                                                                  vm.InfoCount = currentFileIdx + 1;
                                                                  vm.SetInfoDetail(Path.GetFileName(fileNameList[currentFileIdx]));
                                                                  vm.SetCurrentNumber(currentFileIdx + 1);
                                                              }

                                                              UpdateUi(progressHandler, idx);

                                                              // The callback runs once per upload result. Each
                                                              // result is mapped to a statistics response, the
                                                              // progress display is updated, and the result is
                                                              // kept for the summary. Failed and Canceled share
                                                              // one response, and every result not listed falls
                                                              // through to SnapshotNotUploaded.
                                                              await new CoralinkService(ViewModelLocator.Instance.UserViewModel.CloudUser).UploadSnapshotsAsync(fileNameList, (_, e) =>
                                                              {
                                                                  switch (e.Result)
                                                                  {
                                                                      case ECloudResult.OK:
                                                                          AlriniaStatisticsLogger.SendEvent(new SnapshotUploadEvent(SnapshotUploadResponse.SnapshotSuccessfulUploaded, 200));
                                                                          break;
                                                                      case ECloudResult.Failed:
                                                                      case ECloudResult.Canceled:
                                                                          AlriniaStatisticsLogger.SendEvent(new SnapshotUploadEvent(SnapshotUploadResponse.SnapshotUploadFailed, 200));
                                                                          break;
                                                                      case ECloudResult.WrongConfiguration:
                                                                          AlriniaStatisticsLogger.SendEvent(new SnapshotUploadEvent(SnapshotUploadResponse.SnapshotNotSelected, 200));
                                                                          break;
                                                                      case ECloudResult.NotLoggedIn:
                                                                          AlriniaStatisticsLogger.SendEvent(new SnapshotUploadEvent(SnapshotUploadResponse.NoLoginOrPermissionToUploadSnapshot, 200));
                                                                          break;
                                                                      case ECloudResult.Broken:
                                                                          AlriniaStatisticsLogger.SendEvent(new SnapshotUploadEvent(SnapshotUploadResponse.TransferErrorSnapshotNotUploaded, 200));
                                                                          break;
                                                                      case ECloudResult.SnapshotInvalid:
                                                                          AlriniaStatisticsLogger.SendEvent(new SnapshotUploadEvent(SnapshotUploadResponse.InvalidSnapshotFile, 200));
                                                                          break;

                                                                      case ECloudResult.UnknownError:
                                                                      case ECloudResult.SnapshotAlreadyExists:
                                                                      case ECloudResult.SnapshotsDeleted:
                                                                      case ECloudResult.DevicesDeleted:
                                                                      default:
                                                                          AlriniaStatisticsLogger.SendEvent(new SnapshotUploadEvent(SnapshotUploadResponse.SnapshotNotUploaded, 200));
                                                                          break;
                                                                  }

                                                                  // Post-increment passes the current index and then
                                                                  // advances, so successive callbacks pass 0, 1, 2 for
                                                                  // three results.
                                                                  UpdateUi(progressHandler, idx++);

                                                                  _snapshotResults.Add(e);
                                                              });
                                                          })
            {
                Title = SoftwareTexts.T_Ribbon_UploadSnapshot,
                IsIndeterminate = true
            };

            // Assigned after the progress view model is built but before its window is shown. The
            // callback reads the field when it fires and adds to this instance.
            _snapshotResults = new ObservableCollection<CloudResultUploadSnapshot>();

            await WindowHelper.ShowWindowModalAsync(ViewModelLocator.Instance.MainView, new ProgressWindow(), progressViewModel);
            // Runs after the progress window closes and shows a copy of the collected results.
            await WindowHelper.ShowWindowModalAsync(ViewModelLocator.Instance.MainView, new CloudManagerWindow(), new CloudManagerViewModel(_snapshotResults.ToList()));
        }

        /// <summary>
        /// Deletes all devices in the user's cloud account, but only after a Yes to a question that
        /// defaults to No. The service's messages are collected by type, one per line, and shown
        /// afterwards as separate boxes: errors first, then warnings, then info.
        /// </summary>
        private async void DeleteSnapshots()
        {
            if (MessageBoxEx.ShowQuestion(MainView, SoftwareTexts.T_QuestionDeleteAllDevicesInAlriNiaCloudAccount, SoftwareTexts.T_Global_Delete_3832, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }

            IsBusy = true;
            BusyMessage = SoftwareTexts.T_SnapshotsAreBeingDeletedPleaseWait;

            var cloudService = new CoralinkService(ViewModelLocator.Instance.UserViewModel.CloudUser);
            var infoMessages = string.Empty;
            var warningMessages = string.Empty;
            var errorMessages = string.Empty;

            await cloudService.DeleteDevicesAsync((_, tuple) =>
            {
                switch (tuple.Item1)
                {
                    case MessageType.Info:
                        infoMessages += tuple.Item2 + Environment.NewLine;
                        break;
                    case MessageType.Warning:
                        warningMessages += tuple.Item2 + Environment.NewLine;
                        break;
                    case MessageType.Error:
                        errorMessages += tuple.Item2 + Environment.NewLine;
                        break;
                    default:
                        // Any message type other than the three listed throws from inside the
                        // callback.
                        throw new ArgumentOutOfRangeException();
                }
            });

            // Busy is cleared before the messages are shown. The boxes themselves are queued at
            // ContextIdle on the UI dispatcher.
            IsBusy = false;

            await _dispatcher.BeginInvoke(new Action(() =>
            {
                if (!string.IsNullOrEmpty(errorMessages))
                {
                    MessageBoxEx.ShowInfo(MainView, errorMessages);
                }

                if (!string.IsNullOrEmpty(warningMessages))
                {
                    MessageBoxEx.ShowInfo(MainView, warningMessages);
                }

                if (!string.IsNullOrEmpty(infoMessages))
                {
                    MessageBoxEx.ShowInfo(MainView, infoMessages);
                }
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Opens CDB files and the dataset the user selects from each of them.
        /// </summary>
        /// <param name="cdbFileNames">Names of the CDB files.</param>
        private async Task OpenCdbFiles(List<string> cdbFileNames)
        {
            try
            {
                foreach (var cdbFileName in cdbFileNames)
                {
                    FileDatabaseRenlanix fileDatabaseRenlanix;
                    try
                    {
                        // Each file is deserialized separately. A file that fails to parse shows
                        // an error, and the loop moves on to the next file.
                        fileDatabaseRenlanix = XmlHelper.DeserializeObject<FileDatabaseRenlanix>(cdbFileName);
                    }
                    catch
                    {
                        MessageBoxEx.ShowError(MainView, SoftwareTexts.T_FileCouldNotBeLoaded);
                        continue;
                    }

                    // Files without datasets are skipped without a message. Otherwise the user
                    // picks one dataset, which is opened under the file's name without its
                    // directory.
                    if (fileDatabaseRenlanix.Datasets.Any())
                    {
                        var selectDatabaseFileViewModel = new SelectDatabaseFileViewModel(fileDatabaseRenlanix, cdbFileName);
                        if (await WindowHelper.ShowWindowModalAsync(MainView, new SelectDatabaseFileWindow(), selectDatabaseFileViewModel))
                        {
                            await MainLayoutViewModel.OpenFileFromTag(selectDatabaseFileViewModel.CheckedDataset, Path.GetFileName(cdbFileName), RecentFilesService,
                                                                      CDT2Settings);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any other exception ends the loop, so the remaining files in the list are not
                // opened.
                MessageBoxEx.ShowError(MainView, SoftwareTexts.T_Cloud_UnknownError_4566);
            }
        }

        private void OpenKPIAnalysis()
        {
            // The fixed key keeps a single KPI analysis window; running the command again brings
            // the open one to the front.
            var key = "KPIAnalysis";
            if (WindowHelper.BringToFrontIfOpen(key))
            {
                return;
            }

            WindowHelper.ShowWindow(MainView, new KPIAnalysisWindow(), new KPIAnalysisViewModel(), key);
        }

        private void CreateServiceRequest()
        {
            // Only serial numbers of panels backed by a physical device are passed to the request
            // dialog.
            List<string> activeSerialNumbers = MainLayoutViewModel.GetDevices().Where(x => x.HasPhysicalDevice).Select(x => x.SerialNumber).ToList();

            ServiceRequestDialog dialog = new ServiceRequestDialog();
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.ServiceRequestDialog, dialog.Guid.ToString(), isActive: true));
            ServiceRequestDialogViewModel vm = new ServiceRequestDialogViewModel(CDT2Settings, activeSerialNumbers);

            WindowHelper.ShowWindowModal(MainView, dialog, vm);
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.ServiceRequestDialog, dialog.Guid.ToString(), isActive: false));
        }

        /// <summary>
        /// The user chooses a device type, then its default configuration is built. IsBusy is
        /// raised first and the work is queued at ContextIdle, so the busy overlay can render
        /// before the UI thread is occupied.
        /// </summary>
        private async void OpenDeviceConfigurationDefault()
        {
            if (!OpenDeviceSelectionWindow(out var selectDeviceTypeVm))
            {
                return;
            }

            IsBusy = true;

            await _dispatcher.BeginInvoke(new Action(() =>
            {
                _mainLayoutViewModel.OpenDeviceConfigurationDefault(selectDeviceTypeVm.RenlanixDeviceInfoService, RecentFilesService, CDT2Settings, selectDeviceTypeVm.SelectedInfo);
                IsBusy = false;
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Forwards to the shortcut service as if Ctrl+F had been pressed.
        /// </summary>
        private void StartSearch()
        {
            ShortcutService.Instance.InvokeCtrlFPressed();
        }

        /// <summary>
        /// Manual check: a busy message is shown while waiting, and the result is evaluated only
        /// when one came back.
        /// </summary>
        private async void CheckForUpdates()
        {
            IsBusy = true;
            BusyMessage = SoftwareTexts.T_MainViewModel_UpdateCheckPleaseWait;

            var clickOnceUpdateCheck = new ClickOnceUpdateCheck(true);
            var result = await clickOnceUpdateCheck.CheckForUpdates();

            IsBusy = false;

            if (result != null)
            {
                clickOnceUpdateCheck.EvaluateUpdateCheckResult(result);
            }
        }

        private void ShowSpecialMotorsOverview()
        {
            if (!OpenDeviceSelectionWindow(out SelectDeviceTypeWindowViewModel selectDeviceTypeWindowViewModel))
            {
                return;
            }

            // Unknown product types are let through, as are types that support special motors. Any
            // other type gets an info message instead.
            if (selectDeviceTypeWindowViewModel.RenlanixDeviceInfoService.ProductVariant.ProductType == ProductType.Unknown ||
                selectDeviceTypeWindowViewModel.RenlanixDeviceInfoService.IsSpecialMotorsSupported)
            {
                _mainLayoutViewModel.OpenSpecialMotorsOverview(selectDeviceTypeWindowViewModel.RenlanixDeviceInfoService);
            }
            else
            {
                MessageBoxEx.ShowInfo(Application.Current.MainWindow, SoftwareTexts.T_SpecialMotorsNotSupportedByProduct);
            }
        }

        #region Communication Log

        private bool _showCommunicationLog;
        /// <summary>
        /// Toggle for the communication log window. The equality guard stops re-entry: closing from
        /// the setter fires Closed, whose handler assigns false again and returns at the guard. A
        /// window closed by the user sets the property back to false through that same handler, so
        /// the bound toggle follows.
        /// </summary>
        public bool ShowCommunicationLog
        {
            get => _showCommunicationLog;
            set
            {
                if (value == _showCommunicationLog)
                {
                    return;
                }

                _showCommunicationLog = value;

                if (_showCommunicationLog)
                {
                    ShowCommunicationLogWindow();
                }
                else
                {
                    CloseCommunicationLogWindow();
                }

                RaisePropertyChanged(() => ShowCommunicationLog);
            }
        }

        /// <summary>
        /// Clearing the reference after Close lets the next true value create a fresh window.
        /// </summary>
        private void CloseCommunicationLogWindow()
        {
            if (_communicationLogWindow != null)
            {
                _communicationLogWindow.Close();
                _communicationLogWindow = null;
            }
        }

        #region Fields

        private CommunicationLogWindow? _communicationLogWindow;
        private CommunicationLogWindowViewModel? _communicationLogWindowViewModel;

        #endregion

        private void ShowCommunicationLogWindow()
        {
            // A new window and view model are made each time, and the view model is given the
            // window's TextBox1 to write into.
            _communicationLogWindow = new CommunicationLogWindow();
            _communicationLogWindow.Closed += CommunicationLogWindowOnClosed;
            _communicationLogWindowViewModel = new CommunicationLogWindowViewModel(_communicationLogWindow.TextBox1);
            WindowHelper.ShowWindow(Application.Current.MainWindow, _communicationLogWindow, _communicationLogWindowViewModel, "CommunicationLogWindow");
        }

        private void CommunicationLogWindowOnClosed(object sender, EventArgs e)
        {
            ShowCommunicationLog = false;
        }

        #endregion

        /// <summary>
        /// One collector window at a time. The first call checks the Windows 10 build requirement
        /// and creates the window. Later calls activate the existing window until its Closed
        /// handler clears the field.
        /// </summary>
        private void ShowSnapshotCollector()
        {
            if (_snapshotCollectorDialog == null)
            {
                if (!BluetoothInterfaceUwp.IsRequiredWindows10Version())
                {
                    MessageBoxEx.ShowInfo(Application.Current.MainWindow, SoftwareTexts.Windows10BuildNoRequirementsNotFulfilled);
                    return;
                }

                _snapshotCollectorDialog = new SnapshotCollectorWindow();
                _snapshotCollectorDialog.Closed += (_, _) => { _snapshotCollectorDialog = null; };
                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, _snapshotCollectorDialog, new SnapshotCollectorViewModel(), _snapshotCollectorDialog.Guid.ToString());
            }
            else
            {
                _snapshotCollectorDialog.Activate();
            }
        }

        /// <summary>
        /// Same single-instance pattern as the snapshot collector, without the operating system
        /// check.
        /// </summary>
        private void ShowSima2ThirdPartyNetworkConfigurationDialog()
        {
            if (_thirdPartyDeviceIntegrationDialog == null)
            {
                _thirdPartyDeviceIntegrationDialog = new ThirdPartyDeviceIntegrationDialog();
                _thirdPartyDeviceIntegrationDialog.Closed += (_, _) => { _thirdPartyDeviceIntegrationDialog = null; };
                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView,
                                        _thirdPartyDeviceIntegrationDialog,
                                        new ThirdPartyDeviceIntegrationDialogViewModel(CDT2Settings),
                                        _thirdPartyDeviceIntegrationDialog.Guid.ToString());
            }
            else
            {
                _thirdPartyDeviceIntegrationDialog.Activate();
            }
        }

        /// <summary>
        /// Same single-instance pattern, for the device definition dialog.
        /// </summary>
        private void ShowSima2ThirdPartyDeviceConfigurationDialog()
        {
            if (_thirdPartyDeviceDefinitionDialog == null)
            {
                _thirdPartyDeviceDefinitionDialog = new ThirdPartyDeviceDefinitionDialog();
                _thirdPartyDeviceDefinitionDialog.Closed += (_, _) => { _thirdPartyDeviceDefinitionDialog = null; };
                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView,
                                        _thirdPartyDeviceDefinitionDialog,
                                        new ThirdPartyDeviceDefinitionDialogViewModel(CDT2Settings),
                                        _thirdPartyDeviceDefinitionDialog.Guid.ToString());
            }
            else
            {
                _thirdPartyDeviceDefinitionDialog.Activate();
            }
        }

        #region Misc

        /// <summary>
        /// Lets the user confirm which data definition to use. Returns true with a null service
        /// when the setting is off or the user may not load data definition files, so callers fall
        /// back to their default path. Returns false only when the user cancels the selection.
        /// </summary>
        private bool CheckShowSelectionOfDataDefinitionDialog(ProductType productType,
                                                              int? variant,
                                                              EGeneration generation,
                                                              string defaultDataDefVersion,
                                                              out RenlanixDeviceInfoService? renlanixDeviceInfoService)
        {
            renlanixDeviceInfoService = null;

            if (!CDT2Settings.UserSettings.ShowDatadefSelectionAfterLoadingFromServer || !User.PermissionService.Permissions.CanLoadDataDefinitionFile)
            {
                return true;
            }

            SelectDeviceTypeWindowViewModel selectDeviceTypeViewModel;
            // The dialog is shown again while the chosen product type differs from the expected
            // one and the user does not answer Yes to continuing. A matching type or a Yes ends
            // the loop. For example, a file of type A with type B chosen and No answered shows the
            // dialog once more.
            do
            {
                selectDeviceTypeViewModel = new SelectDeviceTypeWindowViewModel(User.PermissionService.UserInfoManager, true, productType, variant, generation, defaultDataDefVersion);
                if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new SelectDeviceTypeWindow(), selectDeviceTypeViewModel))
                {
                    return false;
                }
            } while (productType != selectDeviceTypeViewModel.RenlanixDeviceInfoService.ProductVariant.ProductType &&
                     MessageBoxResult.Yes != MessageBoxEx.ShowQuestion(SoftwareTexts.T_ERPDownload_DatadefinitionDifferentContinue, SoftwareTexts.T_Warning, MessageBoxResult.No));

            renlanixDeviceInfoService = selectDeviceTypeViewModel.RenlanixDeviceInfoService;
            return true;
        }

        /// <summary>
        /// Deletes the directory including its content.
        /// </summary>
        /// <param name="path">The path</param>
        private void DeleteDirectory(string? path)
        {
            // Null, empty or missing paths are ignored. Otherwise the folder is deleted
            // recursively.
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                return;
            }

            Directory.Delete(path, true);
        }

        #region Keybord events

        private void KeyDown(KeyEventArgs args)
        {
            // Auto-repeat events while a key is held down are ignored.
            if (args.IsRepeat)
            {
                return;
            }

            // Left and right Ctrl share one application-wide flag, set here on the first press.
            if (args.Key is Key.LeftCtrl or Key.RightCtrl)
            {
                if (args.IsDown)
                {
                    ApplicationWideSettings.Instance.IsCtrlPressed = true;
                }
            }
        }

        private void KeyUp(KeyEventArgs args)
        {
            // Releasing either Ctrl key clears the shared flag, even if the other one is still
            // held.
            if (args.Key is Key.LeftCtrl or Key.RightCtrl)
            {
                if (args.IsUp)
                {
                    ApplicationWideSettings.Instance.IsCtrlPressed = false;
                }
            }
        }

        #endregion

        #endregion

        private void Cancel()
        {
            // Does nothing when no cancelable operation has set an action.
            _cancelAction?.Invoke();
        }

        private void InstanceOnFavoriteConnectionsChanged(object sender, EventArgs e)
        {
            LoadFavoriteConnections();
        }

        /// <summary>
        /// Applies a user dataset sent from a dataset diff window. Online: the user picks a
        /// physical device of the same product type, the device's configuration is read first if
        /// needed, and each differing parameter value is copied onto that device's data objects.
        /// Offline: the dataset is opened as a configuration on a virtual device.
        /// </summary>
        private async void HandleDatasetDiffNewDeviceMessage(DatasetDiffNewDeviceMessage message)
        {
            if (message.Online)
            {
                // The dataset's product type limits which physical devices are offered.
                var selectPhysicalDeviceWindowViewModel = new SelectPhysicalDeviceWindowViewModel
                {
                    SuitableProductType = message.UserDataset.RenlanixDeviceInfoService.ProductVariant.ProductType
                };

                // If the user cancels, we cancel too
                if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new SelectPhysicalDeviceWindow(), selectPhysicalDeviceWindowViewModel))
                {
                    return;
                }

                PhysicalDeviceWrapper selectedDevice = selectPhysicalDeviceWindowViewModel.SelectedDevice;

                // Without a read configuration, the user is asked to read it. No stops here; Yes
                // starts the download.
                if (selectedDevice.DeviceConfigViewModel == null)
                {
                    if (MessageBoxEx.ShowQuestion(MainView, SoftwareTexts.T_SelectedDevice_ReadConfigurationFirst,
                                                  SoftwareTexts.T_QuestionReadConfiguration,
                                                  MessageBoxResult.No) != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    selectedDevice.PhysicalDeviceViewModel.DownloadAndShowConfiguration();
                }

                if (message.UserDataset.UserDataset.Parameter != null)
                {
                    foreach (var y in message.UserDataset.UserDataset.Parameter)
                    {
                        // Each parameter is looked up by ID in both the dataset's definition and
                        // the device's. An ID missing on either side is skipped.
                        var dataObjectBin = message.UserDataset.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(y.Id);
                        var dataObjectDevice = selectedDevice.PhysicalDeviceViewModel.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix
                                                             .GetRenlanix(y.Id);

                        if (dataObjectBin == null || dataObjectDevice == null)
                        {
                            continue;
                        }

                        // A parameter whose data type differs gets its own warning and is left
                        // unchanged.
                        if (dataObjectBin.DataType != dataObjectDevice.DataType)
                        {
                            MessageBoxEx.ShowWarning(MainView, SoftwareTexts.T_DataTypeChangedForParameter.Replace("$DATAOBJECTID$", dataObjectDevice.ID));
                            continue;
                        }

                        // Values are compared as strings, and only differing ones are touched. A
                        // valid dataset value is copied as bytes and marked writable; an invalid
                        // one clears the device value and blocks writing. In both cases the origin
                        // ends as InvalidValue, because it is assigned after SetValueBase.
                        if (dataObjectBin.ValueAbstract.GetValueAsString() != dataObjectDevice.ValueAbstract.GetValueAsString())
                        {
                            if (dataObjectBin.ValueAbstract.IsValid)
                            {
                                dataObjectDevice.ValueAbstract.SetValueBase(dataObjectBin.ValueAbstract.GetValueAsByteArray(), OriginOfValue.File);
                                dataObjectDevice.ValueAbstract.ReadWriteState = ReadWriteState.AllowedToWrite;
                                dataObjectDevice.ValueAbstract.OriginOfValue = OriginOfValue.InvalidValue;
                            }
                            else
                            {
                                dataObjectDevice.ValueAbstract.SetValueBase((byte[])null, OriginOfValue.File);
                                dataObjectDevice.ValueAbstract.ReadWriteState = ReadWriteState.NotAllowedToWriteBecauseInvalidValue;
                                dataObjectDevice.ValueAbstract.OriginOfValue = OriginOfValue.InvalidValue;
                            }
                        }
                    }
                }

                // Checked again, since it was null on entry whenever the user was asked to read
                // the configuration.
                if (selectedDevice.DeviceConfigViewModel != null)
                {
                    selectedDevice.DeviceConfigViewModel.IsActive = true;
                }

                MessageBoxEx.ShowInfo(MainView,
                                      SoftwareTexts.T_ChangedParametersAdoptedAndReadyDoWrite,
                                      SoftwareTexts.AppHintTitle);
            }
            else
            {
                // Offline: busy covers opening the dataset as a configuration.
                IsBusy = true;

                // connect the dataset diff device (MIDDLE) to a virtual device and show parameter and data
                await _mainLayoutViewModel.OpenDeviceConfiguration(message.UserDataset.UserDataset, RecentFilesService, CDT2Settings);

                IsBusy = false;
            }
        }

        /// <summary>
        /// Copies the service's file paths into the settings: the stored settings are reloaded, the
        /// recent-file list is replaced in the service's order, and the settings are saved.
        /// </summary>
        private void RecentFilesServiceOnRecentFilesChanged(object sender, EventArgs e)
        {
            var recentFilePaths = new StringCollection();
            recentFilePaths.AddRange(RecentFilesService.RecentFiles.Select(x => x.FilePath).ToArray());

            CDT2Settings.Reload();
            CDT2Settings.RecentFiles = recentFilePaths;
            CDT2Settings.Save();
        }

        #region Analyze PhysicalDevice
        /// <summary>
        /// Opens a configuration dataset from the server. The user picks it in the ERP download
        /// dialog, optionally confirms a data definition, and the dataset is then opened deferred
        /// while busy is shown.
        /// </summary>
        private async void LoadParameterConfigFromServer()
        {
            var erpDownloadViewModel = new ERPDownloadViewModel(ERPValueType.ConfigParameter);

            // If the user cancels here we do not need to go further
            if (!await WindowHelper.ShowWindowModalAsync(ViewModelLocator.Instance.MainView, new ERPDownloadWindow(), erpDownloadViewModel))
            {
                return;
            }

            var productType = erpDownloadViewModel.SelectedUserDataset.GetProductType();
            // The variant is passed only when the dataset marks it as specified; otherwise it is
            // null.
            int? variant = erpDownloadViewModel.SelectedUserDataset.DeviceVariantSpecified ? erpDownloadViewModel.SelectedUserDataset.DeviceVariant : null;

            if (!CheckShowSelectionOfDataDefinitionDialog(productType,
                                                          variant,
                                                          erpDownloadViewModel.SelectedUserDataset.GetDeviceIdentType().GetGeneration(),
                                                          erpDownloadViewModel.SelectedUserDataset.Version,
                                                          out var renlanixDeviceInfoService))
            {
                return;
            }

            IsBusy = true;
            Log.Info("Load Config from Server ({0})", erpDownloadViewModel.SelectionInfo);

            await _dispatcher.BeginInvoke(new Action(async () =>
            {
                if (renlanixDeviceInfoService != null)
                {
                    // Defaults are applied first and dataset values second, so the dataset wins
                    // wherever both set a parameter. This branch opens with the chosen definition;
                    // the other lets the layout resolve the definition from the dataset.
                    renlanixDeviceInfoService.DefinitionService.SetDefaultValues();
                    renlanixDeviceInfoService.DefinitionService.SetValuesFromDataset(erpDownloadViewModel.SelectedUserDataset);

                    _mainLayoutViewModel.OpenDeviceConfiguration(renlanixDeviceInfoService, RecentFilesService, CDT2Settings, erpDownloadViewModel.SelectionInfo);
                }
                else
                {
                    await _mainLayoutViewModel.OpenDeviceConfiguration(erpDownloadViewModel.SelectedUserDataset, RecentFilesService, CDT2Settings, true, erpDownloadViewModel.SelectionInfo);
                }

                IsBusy = false;
            }), DispatcherPriority.ContextIdle);
        }

        private void ShowFirmwareManager()
        {
            // Only the active panel's physical device, if it has one, is collected.
            var deviceViewModel = _mainLayoutViewModel.GetActiveDevicePanel();
            var physicalDevices = new List<PhysicalDeviceViewModel>();

            if (deviceViewModel is { HasPhysicalDevice: true })
            {
                physicalDevices.Add(deviceViewModel.PhysicalDeviceViewModel);
            }

            var view = new FirmwareManagerWindow();
            // The opening and closing usage events share the window's Guid and surround the modal
            // call.
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.FirmwareManager, view.Guid.ToString(), isActive: true));
            var vm = new FirmwareManagerViewModel(null);
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, view, vm);
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.FirmwareManager, view.Guid.ToString(), isActive: false));
        }

        /// <summary>
        /// The four commands here share one pattern: choose a device type, stop on cancel, then let
        /// the layout open the tool for that type's definition.
        /// </summary>
        private void OnOpenLongTermRecordingCmdExecuted()
        {
            if (!OpenDeviceSelectionWindow(out var selectDeviceTypeVm))
            {
                return;
            }

            _mainLayoutViewModel.OpenLongTermRecording(selectDeviceTypeVm.RenlanixDeviceInfoService);
        }

        private void OnMonitoringPropertiesCmdExecuted()
        {
        }

        private void OnOpenProcessDataMonitorCmdExecuted()
        {
            if (!OpenDeviceSelectionWindow(out var selectDeviceTypeVm))
            {
                return;
            }

            _mainLayoutViewModel.OpenProcessDataMonitor(selectDeviceTypeVm.RenlanixDeviceInfoService);
        }

        private void OnOpenDataObjectMonitorCmdExecuted()
        {
            if (!OpenDeviceSelectionWindow(out var selectDeviceTypeVm))
            {
                return;
            }

            _mainLayoutViewModel.OpenDataObjectMonitor(selectDeviceTypeVm.RenlanixDeviceInfoService);
        }

        private void OnOpenLiveViewCmdExecuted()
        {
            if (!OpenDeviceSelectionWindow(out var selectDeviceTypeVm))
            {
                return;
            }

            _mainLayoutViewModel.OpenLiveView(selectDeviceTypeVm.RenlanixDeviceInfoService);
        }
        #endregion

        /// <summary>
        /// Command entry for the comparison, with no preset definition service.
        /// </summary>
        private void OpenDatasetDiff()
        {
            OpenDatasetDiff(null);
        }

        private void OpenSnapshotAnalyzer()
        {
            // Fixed key, so running the command again focuses the open analyzer.
            var key = "SnapshotAnalyzer";
            if (WindowHelper.BringToFrontIfOpen(key))
            {
                return;
            }

            var view = new SnapshotAnalyzerDialog();

            var vm = new SnapshotAnalyzerViewModel();

            WindowHelper.ShowWindow(MainView, view, vm, key);
        }

        /// <summary>
        /// Either adds the selections to the open comparison window or creates a new one. A new
        /// window uses the first selected configuration's service as its base, so an empty list
        /// makes First throw. The configurations are added only after the view model reports its
        /// data objects as loaded.
        /// </summary>
        private void OpenDatasetDiffWithDevices(List<ConfigurationTreeViewItem> selectedConfigurations)
        {
            if (WindowHelper.IsOpen("DatasetDiffWindow"))
            {
                AddConfigurations(selectedConfigurations, (DatasetDiffViewModel)WindowHelper.GetViewModel("DatasetDiffWindow"));

                WindowHelper.BringToFrontIfOpen("DatasetDiffWindow");
                return;
            }

            var vm = new DatasetDiffViewModel(CDT2Settings, selectedConfigurations.First().RenlanixDeviceInfoService, User.PermissionService.UserInfoManager, RecentFilesService);

            vm.DataObjectsLoaded += (_, _) =>
            {
                AddConfigurations(selectedConfigurations, vm);
            };

            // The close callback returns focus to the main window.
            WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, new DatasetDiffWindow(), vm, "DatasetDiffWindow", () =>
            {
                ViewModelLocator.Instance.MainView.Focus();
            });
        }

        /// <summary>
        /// Builds a display name per entry: the Name, then " - " and the serial number if present,
        /// then " - " and the file name if present. "Drive", "1234" and "set.cdf" give "Drive -
        /// 1234 - set.cdf"; without a serial the result is "Drive - set.cdf". Each entry is added
        /// with false as the third argument.
        /// </summary>
        private static void AddConfigurations(List<ConfigurationTreeViewItem> selectedConfigurations, DatasetDiffViewModel vm)
        {
            foreach (var selectedConfiguration in selectedConfigurations)
            {
                string name = selectedConfiguration.Name;

                if (!string.IsNullOrEmpty(selectedConfiguration.SerialNumber))
                {
                    name = selectedConfiguration.Name + " - " + selectedConfiguration.SerialNumber;
                }

                if (!string.IsNullOrEmpty(selectedConfiguration.FileName))
                {
                    name = name + " - " + selectedConfiguration.FileName;
                }

                vm.AddDevice(selectedConfiguration.RenlanixDeviceInfoService, name, false);
            }
        }

        /// <summary>
        /// Adds one device type to the comparison. If a window is open, the type is added with the
        /// single-argument AddDevice. Otherwise a new window adds it once its data objects load,
        /// named "Dataset_&lt;type&gt;_&lt;version&gt;_default.cdf" from DeviceTypeName and
        /// EmbeddedVersion.
        /// </summary>
        private void OpenDatasetDiffWithDevice(RenlanixDeviceInfoService renlanixDeviceInfoService, bool loadDefaults = false)
        {
            if (WindowHelper.IsOpen("DatasetDiffWindow"))
            {
                ((DatasetDiffViewModel)WindowHelper.GetViewModel("DatasetDiffWindow")).AddDevice(renlanixDeviceInfoService);
                WindowHelper.BringToFrontIfOpen("DatasetDiffWindow");
                return;
            }

            var vm = new DatasetDiffViewModel(CDT2Settings, renlanixDeviceInfoService, User.PermissionService.UserInfoManager, RecentFilesService);

            vm.DataObjectsLoaded += (_, _) =>
            {
                vm.AddDevice(renlanixDeviceInfoService, $"Dataset_{renlanixDeviceInfoService.DeviceTypeName}_{renlanixDeviceInfoService.EmbeddedVersion.CombinedString}_default.cdf", true);
            };

            WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, new DatasetDiffWindow(), vm, "DatasetDiffWindow", () =>
            {
                ViewModelLocator.Instance.MainView.Focus();
            });
        }
        #endregion

        /// <summary>
        /// Maps the field bus type to connection type.
        /// </summary>
        /// <param name="fieldbusType">Type of the field bus.</param>
        /// <returns>The mapped connection type.</returns>
        private ConnectionType MapToConnectionType(FieldbusType fieldbusType)
        {
            // Reverse of MapToFieldbusType. Hart, Testbus and Undefined fall to Unknown.
            return fieldbusType switch
            {
                FieldbusType.ModbusRtu => ConnectionType.ModbusRTU,
                FieldbusType.ModbusTcp => ConnectionType.ModbusTcp,
                FieldbusType.Profibus => ConnectionType.ProfibusDP,
                FieldbusType.Profinet => ConnectionType.Profinet,
                FieldbusType.EthernetIp => ConnectionType.EthernetIp,
                FieldbusType.SIMA => ConnectionType.SimaTunneling,
                _ => ConnectionType.Unknown
            };
        }

        /// <summary>
        /// Maps the connection type to field bus type.
        /// </summary>
        /// <param name="connectionType">Type of the connection.</param>
        /// <returns>The mapped field bus type.</returns>
        private FieldbusType MapToFieldbusType(ConnectionType connectionType)
        {
            // Non-fieldbus types map to FieldbusType.Undefined, which has no window key.
            return connectionType switch
            {
                ConnectionType.ModbusRTU => FieldbusType.ModbusRtu,
                ConnectionType.ModbusTcp => FieldbusType.ModbusTcp,
                ConnectionType.ProfibusDP => FieldbusType.Profibus,
                ConnectionType.Profinet => FieldbusType.Profinet,
                ConnectionType.EthernetIp => FieldbusType.EthernetIp,
                ConnectionType.SimaTunneling => FieldbusType.SIMA,
                _ => FieldbusType.Undefined
            };
        }

        /// <summary>
        /// Opens a new monitor window whose key is the base key plus the next counter value; the
        /// first Profibus monitor after two earlier monitors gets "ProfibusMonitor3". The counter
        /// advances even when the monitor is then refused.
        /// </summary>
        private void OpenFieldbusMonitor(FieldbusType fbusType)
        {
            var key = _fieldbusTypeWindowKeyDict[fbusType];

            var keyIndex = ++_keyCounter;
            var uniqueKey = key + keyIndex;

            // Refused while any connected physical device uses the same connection type. Any two
            // Modbus variants count as the same, so a connected Modbus TCP device blocks a Modbus
            // RTU monitor.
            if (MainLayoutViewModel.PhysicalDeviceViewModels.Any(x => x.IsConnected && (x.ConnectionType == MapToConnectionType(fbusType) || x.ConnectionType.IsModbus() && MapToConnectionType(fbusType).IsModbus())))
            {
                MessageBoxEx.ShowError(MainView, SoftwareTexts.T_MainViewModel_AFieldbusMonitorCanNotBeOpened);
                return;
            }

            // HART uses its own async view model and window.
            if (fbusType == FieldbusType.Hart)
            {
                OpenHartMonitor(uniqueKey);
                return;
            }

            Window? window = null;
            try
            {
                var vm = new FieldbusMonitorViewModel(fbusType, User.PermissionService);
                // The view model can cancel during its own initialization, in which case no window
                // is created.
                if (vm.InitCanceled)
                {
                    return;
                }

                window = new FieldbusMonitorView(fbusType);
                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, window, vm, uniqueKey);
            }
            catch (Exception ex)
            {
                // Closes a window that was created before the exception, then reports the
                // exception message.
                window?.Close();
                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_Error_Details_355 + ex.Message, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// async void. If a window with this key is already open, it is brought to the front
        /// instead. Otherwise the view model is created asynchronously, and any error is shown in a
        /// message box.
        /// </summary>
        private async void OpenHartMonitor(string key)
        {
            if (WindowHelper.BringToFrontIfOpen(key))
            {
                return;
            }

            try
            {
                var vm = await HartMainViewModel.CreateInstanceAsync(User.PermissionService.UserInfoManager);
                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, new HartMonitor(), vm, key, () =>
                {
                    ViewModelLocator.Instance.MainView.Focus();
                });
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_Error_Details_355 + ex.Message, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void ShowTorquePivotPointsDialog()
        {
            var view = new TorquePivotPointsWindow();
            var vm = new TorquePivotPointsViewModel();
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, view, vm);
        }

        #region Commands
        /// <summary>
        /// Closes the application menu and raises busy, then opens the file at ContextIdle so the
        /// menu and overlay update first. Busy is cleared when OpenFiles finishes.
        /// </summary>
        private void OpenRecentFile(string filePath)
        {
            IsApplicationMenuOpen = false;
            IsBusy = true;

            _dispatcher.BeginInvoke(new Action(async () =>
            {
                await OpenFiles(filePath);
                IsBusy = false;
            }), DispatcherPriority.ContextIdle);
        }

        private async void OnOpenFileCmdExecuted()
        {
            var filePaths = new List<string>();
            // Stops when the dialog is cancelled or nothing was selected.
            if (!OpenFileDialogEx.ShowDialog(filePaths, new FileDialogSettings(Environment.SpecialFolder.Personal,
                                                                               "MainViewModelOpenFile",
                                                                               new List<FileExtensionType> { FileExtensionType.All },
                                                                               new List<FileGroupExtensionType> { FileGroupExtensionType.CDT_Files })) || !filePaths.Any())
            {
                return;
            }

            IsBusy = true;
            await _dispatcher.BeginInvoke(new Action(async () =>
            {
                await OpenFiles(filePaths.ToArray());
                IsBusy = false;
            }), DispatcherPriority.ContextIdle);
        }

        private void OnShowApplicationOptionsCmdExecuted()
        {
            // On OK, the connection type chosen in the options becomes the selected type, which
            // reloads the favorites.
            var applicationOptionsWindowViewModel = new ApplicationOptionsWindowViewModel(User.PermissionService);

            // Set Connection Type here and notify
            if (WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ApplicationOptionsWindow(), applicationOptionsWindowViewModel))
            {
                SelectedConnection = applicationOptionsWindowViewModel.SelectedConnectionType;
            }
        }

        private void OnCloseApplicationCmdExecuted()
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Device search flow: make sure no monitor holds the fieldbus, build the discovery view
        /// model (which may ask for connection settings), show discovery and send statistics. The
        /// devices the user connected are then opened.
        /// </summary>
        private void OnDeviceSearchCmdExecuted()
        {
            if (!SelectedConnection.HasValue)
            {
                return;
            }

            if (SelectedConnection.Value.IsFieldbus())
            {
                // A fieldbus already used by an open monitor window cannot be searched.
                if (IsFieldbusMonitorOpen(SelectedConnection.Value))
                {
                    MessageBoxEx.ShowError(MainView, SoftwareTexts.T_MainViewModel_ConnectionOfFieldbusCanNotBeEstablished);
                    return;
                }
            }

            var deviceDiscoveryViewModel = CreateDiscoveryViewModel();
            if (deviceDiscoveryViewModel == null)
            {
                return;
            }

            var view = new DeviceDiscoveryWindow();
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.DeviceScanDialog, view.Guid.ToString(), isActive: true));
            var isChanged = WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, view, deviceDiscoveryViewModel);
            // The search event records the medium and how many devices were found, whether or not
            // any were connected.
            AlriniaStatisticsLogger.SendEvent(new DeviceSearchEvent(ConnectionMediumConverter.Convert(SelectedConnection.Value), deviceDiscoveryViewModel.AllDevices.Count));
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.DeviceScanDialog, view.Guid.ToString(), isActive: false));

            if (!isChanged || !deviceDiscoveryViewModel.ConnectedPhysicalDevices.Any())
            {
                return;
            }

            var selectedDeviceList = deviceDiscoveryViewModel.ConnectedPhysicalDevices.ToList();

            // Only the devices connected in the dialog are opened, as panels in the layout.
            MainLayoutViewModel.OpenPhysicalDevices(selectedDeviceList);

            if (CDT2Settings.UserSettings.AutoReadConfiguration)
            {
                foreach (var device in selectedDeviceList)
                {
                    // With auto read enabled, each device's configuration download is queued
                    // separately at ContextIdle, after the panels are opened.
                    _dispatcher.BeginInvoke(new Action(() => device.DownloadAndShowConfiguration()), DispatcherPriority.ContextIdle);
                }
            }
        }

        /// <summary>
        /// Connects to a saved favorite. An open panel's device with the same address is reused;
        /// otherwise a new device is built from the favorite's stored address, adapter, name and
        /// low-energy flag. A device that is already connected is only activated. The connection
        /// runs with a cancelable busy overlay.
        /// </summary>
        private void ConnectToFavorite(UiFavoriteConnection favoriteConnection)
        {
            _dispatcher.BeginInvoke(new Action(async () =>
            {
                var physDevice = MainLayoutViewModel.GetPhysicalDevices().FirstOrDefault(x => x.Device.Address == favoriteConnection.Address);
                if (physDevice == null)
                {
                    // SIMA tunneling favorites cannot be connected directly; the user is told to
                    // start with discovery instead.
                    if (favoriteConnection.ConnectionType == ConnectionType.SimaTunneling)
                    {
                        MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_DeviceDiscoveryWindow_FavoriteConnection + ": " + SoftwareTexts.T_CommunicationInterface_NotPossible_333 + "\n" +
                                                                          SoftwareTexts.T_Fieldbus_StartWithDiscovery,
                                          SoftwareTexts.T_Information, MessageBoxButton.OK,
                                          MessageBoxImage.Information);
                        return;
                    }

                    var service = ServiceFactory.CreateRenlanix(favoriteConnection.ConnectionType);
                    // Stops when this interface type has no usable support on the machine, showing
                    // the interface's last error message.
                    if (!service.Interface.IsSupported)
                    {
                        MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_ConnectDialog_NoAdapterAvailable_4215 + ": \n" + service.Interface.LastErrorMessage,
                                          SoftwareTexts.T_Error, MessageBoxButton.OK,
                                          MessageBoxImage.Warning);
                        return;
                    }

                    // Adapters are matched by name. For Profibus DP with exactly one adapter
                    // present, that adapter is used even if its name differs. Any other miss ends
                    // with a Bluetooth-specific or a general error.
                    var adapter = service.Adapters.FirstOrDefault(x => x.Name == favoriteConnection.Adapter);
                    if (adapter == null)
                    {
                        if (favoriteConnection.ConnectionType == ConnectionType.ProfibusDP && service.Adapters.Count == 1)
                        {
                            // This is very hacky, but the name seems to be different for dxs when using bluegateway
                            adapter = service.Adapters.FirstOrDefault();
                        }

                        if (adapter == null)
                        {
                            if (favoriteConnection.ConnectionType.IsBluetooth())
                            {
                                MessageBoxEx.ShowError(MainView, SoftwareTexts.T_DeviceDiscovery_BluetoothNotFoundMessage, SoftwareTexts.T_DeviceDiscovery_BluetoothNotFoundTitle);
                            }
                            else
                            {
                                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_ConnectDialog_NoAdapterAvailable_4215 + ": '" + favoriteConnection.Adapter + "'",
                                                  SoftwareTexts.T_Error, MessageBoxButton.OK,
                                                  MessageBoxImage.Warning);
                            }

                            return;
                        }
                    }

                    var device = new Alrinia.Common.Service.Renlanix.IO.Device
                    {
                        Address = favoriteConnection.Address,
                        ConnectionType = favoriteConnection.ConnectionType,
                        Adapter = adapter,
                        Name = favoriteConnection.Name,
                        IsLowEnergy = favoriteConnection.IsLowEnergy,
                    };

                    // A new view model for the built device. It is opened as a panel only once the
                    // connection succeeds.
                    physDevice = new PhysicalDeviceViewModel(device, RecentFilesService, CDT2Settings, User.PermissionService);
                }
                else
                {
                    if (physDevice.IsConnected)
                    {
                        MessageBoxEx.Show(Application.Current.MainWindow,
                                          SoftwareTexts.T_MainViewModel_YourAreAlreadyConnectedToDevice.Replace("$NAME$", favoriteConnection.Name).Replace("$ADDRESS$", favoriteConnection.Address),
                                          SoftwareTexts.T_Information,
                                          MessageBoxButton.OK,
                                          MessageBoxImage.Information);

                        // Activates the existing panel and does not connect again.
                        physDevice.IsActive = true;
                        return;
                    }
                }

                // Busy plus an enabled cancel button for the length of ConnectAsync.
                IsBusy = true;
                ShowCancelButton = true;
                CancelButtonTitle = SoftwareTexts.T_CancelEstablishingConnection;
                CanExecuteCancel = true;

                var canceled = false;

                using (var cancellationTokenSource = new CancellationTokenSource())
                {
                    // Cancel path: sets the local flag that stops further progress updates, hides
                    // the button, marks the device as canceled and cancels the token. If the using
                    // block has already disposed the source, Cancel throws
                    // ObjectDisposedException, which is ignored.
                    _cancelAction = () =>
                    {
                        canceled = true;
                        CanExecuteCancel = false;
                        ShowCancelButton = false;
                        BusyMessage = SoftwareTexts.T_EstablishingConnectionIsCanceled;
                        physDevice.ConnectingCanceled = true;
                        try
                        {
                            cancellationTokenSource.Cancel();
                        }
                        catch (ObjectDisposedException)
                        {
                            // Cancel called too late, nothing to do
                        }
                        finally
                        {
                            IsIndeterminate = true;
                        }
                    };

                    // Local handlers forward the device's progress and messages to the overlay,
                    // and they are unsubscribed once the attempt ends.
                    void PhysDeviceOnInitProgressChanged(object sender, InitProgress e)
                    {
                        if (!canceled)
                        {
                            IsIndeterminate = e.IsIndeterminate;
                            Progress = e.Progress;
                        }
                    }

                    void PhysDeviceOnBusyMessageChanged(object sender, string msg)
                    {
                        BusyMessage = msg;
                    }

                    // Removing a handler before adding it guarantees one subscription per handler
                    // for this attempt.
                    physDevice.BusyMessageChanged -= PhysDeviceOnBusyMessageChanged;
                    physDevice.BusyMessageChanged += PhysDeviceOnBusyMessageChanged;

                    physDevice.InitProgressChanged -= PhysDeviceOnInitProgressChanged;
                    physDevice.InitProgressChanged += PhysDeviceOnInitProgressChanged;

                    var connected = await physDevice.ConnectAsync(ViewModelLocator.Instance.MainView, cancellationTokenSource.Token);
                    if (connected)
                    {
                        // A connection that completes after cancel was requested is disconnected
                        // rather than opened.
                        if (physDevice.ConnectingCanceled)
                        {
                            await physDevice.Disconnect();
                        }
                        else
                        {
                            MainLayoutViewModel.OpenPhysicalDevice(physDevice);
                            if (CDT2Settings.UserSettings.AutoReadConfiguration)
                            {
                                _dispatcher.BeginInvoke(new Action(() => physDevice.DownloadAndShowConfiguration()), DispatcherPriority.ContextIdle);
                            }
                        }
                    }

                    physDevice.InitProgressChanged -= PhysDeviceOnInitProgressChanged;
                    physDevice.BusyMessageChanged -= PhysDeviceOnBusyMessageChanged;

                    // Hides and disables cancel. With CanExecuteCancel false, the cancel command
                    // cannot run the leftover action.
                    ShowCancelButton = false;
                    CanExecuteCancel = false;
                }

                // Busy and the message are cleared after the using block, whatever the outcome of
                // the attempt.
                IsBusy = false;
                BusyMessage = string.Empty;
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// The three favorite edits go to the shared store, keyed by address, adapter, type and
        /// low-energy flag. The list shown here changes only through FavoriteConnectionsChanged.
        /// </summary>
        private void RemoveFromFavoriteConnections(UiFavoriteConnection favoriteConnection)
        {
            FavoriteConnectionService.Instance.RemoveFromFavoriteConnections(favoriteConnection.Address, favoriteConnection.Adapter, favoriteConnection.ConnectionType, favoriteConnection.IsLowEnergy);
        }

        private void SetAsPreferredFavoriteConnection(UiFavoriteConnection favoriteConnection)
        {
            FavoriteConnectionService.Instance.SetAsPreferredFavoriteConnection(favoriteConnection.Address, favoriteConnection.Adapter, favoriteConnection.ConnectionType, favoriteConnection.Name, favoriteConnection.IsLowEnergy);
        }

        private void SetAsFavoriteConnection(UiFavoriteConnection favoriteConnection)
        {
            FavoriteConnectionService.Instance.AddToFavoriteConnections(favoriteConnection.Address, favoriteConnection.Adapter, favoriteConnection.ConnectionType, favoriteConnection.Name, favoriteConnection.IsLowEnergy, false);
        }

        /// <summary>
        /// True while Ctrl is part of the current modifier state, whatever other modifiers are
        /// held.
        /// </summary>
        private bool IsControlKeyPressed()
        {
            return (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
        }
        #endregion

        /// <summary>
        /// This method creates the discovery view model. Within certain circumstances the user might be asked to enter additional information. If this is the case and the user
        /// aborts this information acquisition null is returned to inform the caller that the discovery should be aborted.
        /// </summary>
        /// <returns>An abstract discovery view model or null to inform the caller that the discover should be aborted due to the user interacting with a dialog.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Invalid connection type.</exception>
        private DeviceDiscoveryViewModel? CreateDiscoveryViewModel()
        {
            DeviceDiscoveryViewModel? deviceDiscoveryViewModel = null;
            // Folder with stored fieldbus monitor settings, read by the Modbus TCP and SIMA
            // branch.
            var documentsPath = SpecialFolders.AppDocumentsPathFieldbus;

            switch (SelectedConnection)
            {
                // Bluetooth needs no settings dialog.
                case ConnectionType.Bluetooth:
                    {
                        deviceDiscoveryViewModel = new DeviceDiscoveryViewModel(ServiceType.Renlanix,
                                                                                SelectedConnection.Value,
                                                                                MainLayoutViewModel.GetPhysicalDevices().ToList(),
                                                                                RecentFilesService,
                                                                                CDT2Settings,
                                                                                User.PermissionService);
                        break;
                    }

                case ConnectionType.Serial:
                    {
                        // Serial first asks for connection settings. The chosen adapter's name, or
                        // null, goes to discovery.
                        var connectionSettingsViewModel = new SerialConnectionViewModel(string.Format("{0} {1}", ConnectionType.Serial, SoftwareTexts.T_ConnectionSettings_ConnectionSettings_572), CDT2Settings);

                        if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ModbusConnectionView(), connectionSettingsViewModel))
                        {
                            return null;
                        }

                        deviceDiscoveryViewModel = new DeviceDiscoveryViewModel(ServiceType.Renlanix, SelectedConnection.Value, MainLayoutViewModel.GetPhysicalDevices().ToList(), RecentFilesService, CDT2Settings, User.PermissionService, connectionSettingsViewModel.SelectedAdapter?.Name);
                        break;
                    }

                case ConnectionType.ModbusTcp:
                case ConnectionType.SimaTunneling:
                    {
                        // Modbus TCP and SIMA tunneling share one settings dialog. The monitor key
                        // selects the stored settings: "SimaTunnelingMonitor" for SIMA and
                        // "ModbusTcpMonitor" for TCP. Only SIMA sets a window title.
                        var isSi = SelectedConnection == ConnectionType.SimaTunneling;
                        var fieldbusType = isSi ? FieldbusType.SIMA : FieldbusType.ModbusTcp;
                        var monitorKey = isSi ? $"{ConnectionType.SimaTunneling}Monitor" : $"{fieldbusType}Monitor";
                        var connectionType = isSi ? ConnectionType.SimaTunneling : ConnectionType.ModbusTcp;
                        string? winTitle = isSi ? ConnectionType.SimaTunneling.ToString() : null;
                        var titlePre = $"{fieldbusType} {SoftwareTexts.T_ConnectionSettings_ConnectionSettings_572}";

                        var modbusTcpConnectionViewModel = new ModbusTcpConnectionViewModel(FieldbusType.ModbusTcp, titlePre, null, winTitle);

                        // The user might cancel the complicated modbus settings dialog so the whole discovery must be aborted
                        if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ModbusTcpConnectionView(), modbusTcpConnectionViewModel))
                        {
                            return null;
                        }

                        // The stored monitor settings seed the discovery options, and they are
                        // reset and saved after the discovery dialog.
                        var savedSettings = new SavedSettings(monitorKey ?? "", new FieldbusMonitorSettings(), documentsPath);
                        savedSettings.Load(true);

                        var modbusDiscoveryViewModel = new ModbusDiscoveryViewModel(modbusTcpConnectionViewModel.SelectedAdapter, savedSettings.Settings as FieldbusMonitorSettings);

                        // For Modbus TCP again the user might cancel so the whole discovery must be aborted
                        if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ModbusDiscoveryView(), modbusDiscoveryViewModel))
                        {
                            return null;
                        }

                        savedSettings.Reset();
                        savedSettings.Save();

                        // Text that does not parse leaves ipAddress null.
                        IPAddress.TryParse(modbusTcpConnectionViewModel.SelectedIpAddress, out var ipAddress);

                        // The Modbus TCP fields and the SIMA fields get the same values, and
                        // CreateModbusDiscoveryViewModel picks the set for the type. The ushort
                        // casts keep the low 16 bits in C#'s default unchecked context, so 70000
                        // would become 4464.
                        var modbusConfiguration = new ModbusConfiguration
                        {
                            ConnectionType = connectionType,
                            TcpPort = modbusTcpConnectionViewModel.SelectedTcpIpPort,
                            TcpIpAddress = ipAddress,
                            TcpIpResponseTimeout = (ushort)modbusTcpConnectionViewModel.SelectedTcpIpResponseTimeout,
                            TcpIpTunnelDelay = (ushort)modbusTcpConnectionViewModel.SelectedTcpIpTunnelDelay,

                            SimaTcpPort = modbusTcpConnectionViewModel.SelectedTcpIpPort,
                            SimaTcpIpAddress = ipAddress,
                            SimaTcpIpResponseTimeout = (ushort)modbusTcpConnectionViewModel.SelectedTcpIpResponseTimeout,
                            SimaTcpIpTunnelDelay = (ushort)modbusTcpConnectionViewModel.SelectedTcpIpTunnelDelay
                        };

                        deviceDiscoveryViewModel = CreateModbusDiscoveryViewModel(modbusConfiguration, SelectedConnection, modbusDiscoveryViewModel.SearchMask);
                        break;
                    }

                case ConnectionType.ModbusRTU:
                    {
                        var titlePre = $"{ConnectionType.ModbusRTU} {SoftwareTexts.T_ConnectionSettings_ConnectionSettings_572}";
                        var modbusConnectionViewModel = new ModbusConnectionViewModel(FieldbusType.ModbusRtu, titlePre);

                        // The user might cancel the complicated modbus settings dialog so the whole discovery must be aborted
                        if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ModbusConnectionView(), modbusConnectionViewModel))
                        {
                            return null;
                        }

                        // RTU settings come from the dialog's baud rate, parity and stop bits,
                        // with the adapter name as the port.
                        var modbusConfig = new ModbusConfiguration
                        {
                            ConnectionType = SelectedConnection.Value,
                            BaudRate = modbusConnectionViewModel.GetBaudRate(),
                            Parity = modbusConnectionViewModel.GetParity(),
                            Port = modbusConnectionViewModel.SelectedAdapter.Name,
                            StopBits = modbusConnectionViewModel.GetStopBits()
                        };

                        var rtuDocumentsPath = SpecialFolders.AppDocumentsPathFieldbus;

                        // Same load, discovery, reset and save sequence as the TCP branch, using
                        // the "ModbusRtuMonitor" settings.
                        var frmModbusSavedSettings = new SavedSettings($"{FieldbusType.ModbusRtu}Monitor", new FieldbusMonitorSettings(), rtuDocumentsPath);
                        frmModbusSavedSettings.Load(true);

                        var modbusDiscoveryViewModel = new ModbusDiscoveryViewModel(modbusConnectionViewModel.SelectedAdapter, frmModbusSavedSettings.Settings as FieldbusMonitorSettings);

                        // For Modbus RTU again the user might cancel so the whole discovery must be aborted
                        if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ModbusDiscoveryView(), modbusDiscoveryViewModel))
                        {
                            return null;
                        }

                        frmModbusSavedSettings.Reset();
                        frmModbusSavedSettings.Save();

                        deviceDiscoveryViewModel = CreateModbusDiscoveryViewModel(modbusConfig, SelectedConnection, modbusDiscoveryViewModel.SearchMask);
                        break;
                    }

                case ConnectionType.ProfibusDP:
                    {
                        var titlePre = $"{ConnectionType.ProfibusDP} {SoftwareTexts.T_ConnectionSettings_ConnectionSettings_572}";
                        // Profibus aborts on cancel, and also when the settings view model has no
                        // fieldbus; in that case the dialog is not shown at all.
                        var connectionSettingsViewModel = new ProfibusConnectionViewModel(FieldbusType.Profibus, titlePre);

                        // The user might cancel the settings dialog so the whole discovery must be aborted
                        if (connectionSettingsViewModel.Fieldbus == null || !WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ProfibusConnectionView(), connectionSettingsViewModel))
                        {
                            return null;
                        }

                        deviceDiscoveryViewModel = new ProfibusDeviceDiscoveryViewModel(ServiceType.Renlanix, SelectedConnection.Value, MainLayoutViewModel.GetPhysicalDevices().ToList(), RecentFilesService, CDT2Settings, connectionSettingsViewModel.FbusSettings, User.PermissionService, null);
                        break;
                    }

                case ConnectionType.Profinet:
                case ConnectionType.EthernetIp:
                    {
                        // Profinet and EthernetIp share one settings dialog and one discovery view
                        // model; the fieldbus type only changes for EthernetIp.
                        var titlePre = $"{SelectedConnection} {SoftwareTexts.T_ConnectionSettings_ConnectionSettings_572}";
                        var fieldbusType = SelectedConnection == ConnectionType.EthernetIp ? FieldbusType.EthernetIp : FieldbusType.Profinet;
                        var connectionSettingsViewModel = new ProfinetConnectionViewModel(fieldbusType, titlePre);

                        // The user might cancel the settings dialog so the whole discovery must be aborted
                        if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ProfinetConnectionView(), connectionSettingsViewModel))
                        {
                            return null;
                        }

                        deviceDiscoveryViewModel = new ProfinetDeviceDiscoveryViewModel(ServiceType.Renlanix, SelectedConnection.Value, MainLayoutViewModel.GetPhysicalDevices().ToList(), RecentFilesService, CDT2Settings, User.PermissionService, connectionSettingsViewModel.Name, null);
                        break;
                    }

                default:
                    // Any type not handled above, such as Unknown, throws.
                    throw new ArgumentOutOfRangeException();
            }

            return deviceDiscoveryViewModel;
        }

        /// <summary>
        /// Builds the Modbus-family discovery view model from the collected configuration: COM port
        /// settings for RTU, TCP/IP settings for Modbus TCP, and the SIMA set for tunneling. The
        /// switch uses the parameter, while connectionType is read from SelectedConnection; the
        /// caller passes the same value for both.
        /// </summary>
        private DeviceDiscoveryViewModel? CreateModbusDiscoveryViewModel(ModbusConfiguration modbusConfiguration, ConnectionType? selectedConnection, string searchMask)
        {
            DeviceDiscoveryViewModel? deviceDiscoveryViewModel = null;
            const ServiceType serviceType = ServiceType.Renlanix;
            // .Value throws InvalidOperationException when SelectedConnection is null.
            var connectionType = SelectedConnection.Value;
            var devList = MainLayoutViewModel.GetPhysicalDevices().ToList();

            switch (selectedConnection)
            {
                case ConnectionType.ModbusRTU:
                    {
                        var comPortConfig = modbusConfiguration.GetComPortConfiguration();

                        deviceDiscoveryViewModel = new ModbusRtuDeviceDiscoveryViewModel(serviceType, connectionType, devList, RecentFilesService, CDT2Settings, User.PermissionService, comPortConfig, searchMask);
                        break;
                    }

                case ConnectionType.ModbusTcp:
                    {
                        var tcpIpConfig = modbusConfiguration.GetTcpIpConfiguration();

                        deviceDiscoveryViewModel = new ModbusTcpDeviceDiscoveryViewModel(serviceType, connectionType, devList, RecentFilesService, CDT2Settings, User.PermissionService, tcpIpConfig, searchMask);
                        break;
                    }

                case ConnectionType.SimaTunneling:
                    {
                        var tcpIpConfig = modbusConfiguration.GetSimaConfiguration();

                        deviceDiscoveryViewModel = new SimaDeviceDiscoveryViewModel(serviceType, connectionType, devList, RecentFilesService, CDT2Settings, User.PermissionService, tcpIpConfig, searchMask);
                        break;
                    }

                default:
                    throw new ArgumentOutOfRangeException();
            }

            return deviceDiscoveryViewModel;
        }

        #region Proxy-Creator

        /// <summary>
        /// Builds only the RTU variant from a configuration, with the same arguments as the RTU
        /// branch above.
        /// </summary>
        private DeviceDiscoveryViewModel? CreateModbusRtuDiscoveryViewModel(ModbusConfiguration modbusConfiguration, ConnectionType? selectedConnection, string searchMask)
        {
            var devList = MainLayoutViewModel.GetPhysicalDevices().ToList();
            var COMPortConfig = modbusConfiguration.GetComPortConfiguration();

            return new ModbusRtuDeviceDiscoveryViewModel(ServiceType.Renlanix, SelectedConnection.Value, devList, RecentFilesService, CDT2Settings, User.PermissionService, COMPortConfig, searchMask);
        }

        #endregion

        #region Permission file
        /// <summary>
        /// Online users save their current permissions to a password-protected file; in any other
        /// state, permissions are loaded from such a file. Both directions need a password. A
        /// password box that returns false or null stops without doing anything.
        /// </summary>
        private async void SaveLoadCdtLicFile()
        {
            const string fileDialogSettingsKey = "LoadCdtLicFile";

            var userVm = ViewModelLocator.Instance.UserViewModel;

            if (userVm.PermissionService.PermissionState == PermissionState.Online)
            {
                // Default file name of the form "<date-time string>_<user
                // name>_Permissions.cdtlic", built with the ToDirectoryString extension.
                var filename = DateTime.Now.ToDirectoryString() + "_" + ViewModelLocator.Instance.UserViewModel.UserName + "_Permissions.cdtlic";

                if (!SaveFileDialogEx.ShowDialog(ref filename, new FileDialogSettings(
                                                      Environment.SpecialFolder.Personal,
                                                      fileDialogSettingsKey,
                                                      FileExtensionType.CDTlic,
                                                      SoftwareTexts.T_MainViewModel_SaveParmissions)))
                {
                    return;
                }

                if (PasswordWindow.ShowPasswordBox(Application.Current.MainWindow, out var password) == true)
                {
                    userVm.PermissionService.SavePermissions(filename, password);
                }
            }
            else
            {
                var filename = string.Empty;

                if (!OpenFileDialogEx.ShowDialog(ref filename, new FileDialogSettings(
                                                     Environment.SpecialFolder.Personal,
                                                     fileDialogSettingsKey,
                                                     FileExtensionType.CDTlic,
                                                     SoftwareTexts.T_MainViewModel_OpenPermissions)))
                {
                    return;
                }

                if (PasswordWindow.ShowPasswordBox(Application.Current.MainWindow, out var password) == true)
                {
                    await userVm.SetPermissionsFromFileWithMessage(filename, password);
                }
            }
        }

        #endregion
    }
}
