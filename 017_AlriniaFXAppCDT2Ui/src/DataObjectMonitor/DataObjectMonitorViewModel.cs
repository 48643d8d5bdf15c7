/*
 * Drives a monitor panel in which the user picks data objects from a device's definition
 * catalogue, then reads, writes, subscribes to and simulates them. The connected constructor takes
 * the Renlanix service and authorization service from a physical device and follows their
 * connection, global simulation, unrequested protocol and user level events; the offline
 * constructor has no service, so every communication guard fails and only list editing and file
 * work remain. Rows move from AllDataObjects into AddedDataObjects, and subscribed rows are also
 * kept in SubscribedDataObjects. Datasets (.cdf) and monitor configurations (.pdmc) reset the
 * added list and refill it row by row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using ReactiveUI.Fody.Helpers;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;

namespace Alrinia.FX.App.CDT2.Ui.DataObjectMonitor
{
    /// <summary>
    /// View model for one device document panel; all four row collections hold the same
    /// DataObjectRow instances, so a flag changed on a row shows up in every list that contains it.
    /// </summary>
    public class DataObjectMonitorViewModel : DeviceDocumentPanelViewModel
    {
        #region Fields

        private readonly RenlanixService _renlanixService;
        private readonly Dispatcher _dispatcher;
        private readonly RecentFilesService _recentFilesService;
        private readonly DeviceAuthorizationService _deviceAuthorizationService;
        /// <summary>
        /// Passed to both the open and the save dialog settings, so the two dialogs share this one
        /// key.
        /// </summary>
        private readonly string _fileOpenSaveKey = "DataObjectMonitorOpenDataset";
        /// <summary>
        /// Backing field for AutostartSubscription; when set, AddDataObjectImpl subscribes or reads
        /// each newly added row.
        /// </summary>
        private bool _autostartSubscription;
        /// <summary>
        /// Backing field for AutostartDataObjectRead; when set, AddDataObjectImpl reads each newly
        /// added row unless the caller asks to skip the read.
        /// </summary>
        private bool _autostartDataObjectRead; 
        /// <summary>
        /// Backing field for CurrentUserLevel; the start and stop simulation guards compare it with
        /// 6.
        /// </summary>
        private byte _currentUserLevel;
        private bool _dragDropAllowed;
        private bool _showDataObjectValueChangedAnimation;

        #endregion

        #region RelayCommands

        public RelayCommand OpenDatasetCommand { get; }
        public RelayCommand SaveDatasetCommand { get; }
        public RelayCommand<DataObjectRow> ReadDataObjectCommand { get; }
        public RelayCommand<DataObjectRow> WriteDataObjectCommand { get; }
        public RelayCommand<DataObjectRow> StartSimulateDataObjectCommand { get; }
        public RelayCommand<DataObjectRow> StopSimulateDataObjectCommand { get; }
        public RelayCommand<DataObjectRow> RemoveDataObjectCommand { get; }
        public RelayCommand<DataObjectRow> SubscribeDataObjectCommand { get; }
        public RelayCommand<DataObjectRow> UnsubscribeDataObjectCommand { get; }
        public RelayCommand<DataObjectRow> AddDataObjectCommand { get; }
        public RelayCommand ReadAllDataObjectsCommand { get; }
        public RelayCommand ReadSelectedDataObjectsCommand { get; }
        public RelayCommand WriteAllDataObjectsCommand { get; }
        public RelayCommand WriteSelectedDataObjectsCommand { get; }
        public RelayCommand SubscribeAllDataObjectsCommand { get; }
        public RelayCommand SubscribeSelectedDataObjectsCommand { get; }
        public RelayCommand UnsubscribeAllDataObjectsCommand { get; }
        public RelayCommand UnsubscribeSelectedDataObjectsCommand { get; }
        public RelayCommand RemoveAllDataObjectsCommand { get; }
        public RelayCommand RemoveSelectedDataObjectsCommand { get; }
        public RelayCommand StartGlobalSimulationCommand { get; }
        public RelayCommand StopGlobalSimulationCommand { get; }
        public RelayCommand ExecuteTestCommand { get; }

        #endregion

        #region Observable Collections

        /// <summary>
        /// Every data object of the device definition, built once by LoadDataObjects in catalogue
        /// order; rows are never removed from it.
        /// </summary>
        public ObservableCollection<DataObjectRow> AllDataObjects { get; }
        /// <summary>
        /// Rows the user has added to the monitor; AddDataObjectImpl and RemoveDataObjectImpl keep
        /// each row's IsAdded flag in step with membership.
        /// </summary>
        public ObservableCollection<DataObjectRow> AddedDataObjects { get; }
        /// <summary>
        /// Rows that the selected-item commands act on; the guards of those commands require it to
        /// be non-empty.
        /// </summary>
        public ObservableCollection<DataObjectRow> SelectedDataObjects { get; }
        /// <summary>
        /// Rows with monitoring switched on in the device; the unrequested protocol handler looks
        /// up incoming values here by ID.
        /// </summary>
        public ObservableCollection<DataObjectRow> SubscribedDataObjects { get; }

        #endregion

        /// <summary>
        /// Design-time constructor only; outside the designer it throws, so runtime code must use
        /// one of the other constructors.
        /// </summary>
        public DataObjectMonitorViewModel() : base(ProductType.CDT, false)
        {
            if (!GalaSoft.MvvmLight.ViewModelBase.IsInDesignModeStatic)
            {
                throw new InvalidOperationException("this constructor is for design time purposes only");
            }
        }

        /// <summary>
        /// Offline variant: passes offlineMode true and no physical connection, and leaves the
        /// Renlanix and authorization services null, so reads, writes, subscriptions and simulation
        /// stay disabled.
        /// </summary>
        public DataObjectMonitorViewModel(RecentFilesService recentFilesService
            , RenlanixDeviceInfoService renlanixDeviceInfoService
            , PermissionService permissionService)
            : this(renlanixDeviceInfoService
                , true
                , recentFilesService
                , permissionService
                , renlanixDeviceInfoService.ProductVariant.ProductType
                , false)
        { }

        /// <summary>
        /// Connected variant: reads, writes, subscribes and simulates through the device's
        /// Renlanix service and follows its connection, simulation and user level changes.
        /// </summary>
        public DataObjectMonitorViewModel(PhysicalDeviceViewModel physicalDeviceViewModel
            , RecentFilesService recentFilesService
            , PermissionService permissionService)
            : this(physicalDeviceViewModel.RenlanixDeviceInfoService
                , false
                , recentFilesService
                , permissionService
                , physicalDeviceViewModel.RenlanixDeviceInfoService.ProductVariant.ProductType
                , true)
        {
            // These services are set only here, so every other member treats a null
            // _renlanixService as offline.
            _renlanixService = physicalDeviceViewModel.RenlanixService;
            _deviceAuthorizationService = physicalDeviceViewModel.DeviceAuthorizationService;
            // Handlers are attached after the private constructor has built the collections and
            // rows they touch.
            _renlanixService.ConnectionChanged += RenlanixServiceOnConnectionChanged;
            _renlanixService.GlobalSimulationChanged += RenlanixServiceOnGlobalSimulationChanged;
            _renlanixService.UnrequestedProtocolReceived += RenlanixServiceOnUnrequestedProtocolReceived;
            _deviceAuthorizationService.DeviceUserLevelChanged += DeviceAuthorizationServiceOnDeviceUserLevelChanged;
        }

        /// <summary>
        /// Raised when the device turns global simulation on or off for one data object type;
        /// GlobalSimulationStarted is computed from the service, so only a change notification is
        /// needed.
        /// </summary>
        private async void RenlanixServiceOnGlobalSimulationChanged(object sender,
            SimulationEvenArgs e)
        {
            RaisePropertyChanged(nameof(GlobalSimulationStarted));

            // When simulation ends, rows of the affected type that are still flagged as simulated
            // get their values read back from the device, one after another.
            if (!e.IsEnabled)
            {
                // The list is copied first because the awaited reads below may change the rows
                // while the loop runs.
                List<DataObjectRow> simulatedDataObjects = AddedDataObjects.Where(x => x.IsInSimulationState && x.DataObject.DataObjectType == e.DataObjectType).ToList();

                foreach (var dataObjectRow in simulatedDataObjects)
                {
                    // do not handle exception of device (Warning 901) here because reading occurs in a 
                    // background task. If a notification of device is shown here, the controlkit (and Desktop)
                    // would freeze, because of openend modal windows
                    await _renlanixService.ReadDataObjectAsync(dataObjectRow.DataObject);
                }
            }

            // MvvmLight's WPF RelayCommand listens to CommandManager.RequerySuggested, so this
            // makes every button re-check its guard against the new simulation state.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Shared setup for both runtime constructors: stores services and mode, creates the
        /// collections, wires every command to its guard, reads the user level and fills the
        /// catalogue.
        /// </summary>
        private DataObjectMonitorViewModel(RenlanixDeviceInfoService renlanixDeviceInfoService
            , bool offlineMode
            , RecentFilesService recentFilesService
            , PermissionService permissionService
            , ProductType productType
            , bool hasPhysicalDeviceConnection)
            : base(productType, hasPhysicalDeviceConnection)
        {
            RenlanixDeviceInfoService = renlanixDeviceInfoService;
            OfflineMode = offlineMode;
            DisplayNameTextId = "T_Ribbon_DataObjectMonitor";
            // Captures the dispatcher of the constructing thread; event handlers later queue UI
            // updates onto it with BeginInvoke.
            _dispatcher = Dispatcher.CurrentDispatcher;
            _recentFilesService = recentFilesService;
            PermissionService = permissionService;
            AllDataObjects = new ObservableCollection<DataObjectRow>();
            AddedDataObjects = new ObservableCollection<DataObjectRow>();
            AddedDataObjects.CollectionChanged += AddedDataObjectsOnCollectionChanged;
            SelectedDataObjects = new ObservableCollection<DataObjectRow>();
            SubscribedDataObjects = new ObservableCollection<DataObjectRow>();

            // Guards are re-evaluated by WPF on requery, so they must be cheap; they read only
            // flags, collection contents and service state.
            OpenDatasetCommand = new RelayCommand(OpenDataset);
            SaveDatasetCommand = new RelayCommand(SaveDataset);
            // CanExecuteCommunicationCommands also demands at least one added row, so the bulk
            // commands below stay disabled on an empty monitor.
            ReadAllDataObjectsCommand = new RelayCommand(ReadAllDataObjects, CanExecuteCommunicationCommands);
            ReadSelectedDataObjectsCommand =
                new RelayCommand(ReadSelectedDataObjects,
                    () => CanExecuteCommunicationCommands() && SelectedDataObjects.Any());
            // Write commands are enabled only if at least one targeted row is writable and holds a
            // valid value; WriteDataObjectImpl throws on an invalid value.
            WriteAllDataObjectsCommand =
                new RelayCommand(WriteAllDataObjects,
                    () => CanExecuteCommunicationCommands() && AddedDataObjects.Any(x =>
                                                                         x.CanWrite &&
                                                                         x.DataObject.ValueAbstract.IsValid));
            WriteSelectedDataObjectsCommand = new RelayCommand(WriteSelectedDataObjects,
                () => CanExecuteCommunicationCommands() && SelectedDataObjects.Any(x =>
                                                               x.CanWrite && x.DataObject.ValueAbstract.IsValid));
            // Subscription commands need no connection check here; StartSubscription and
            // StopSubscription return early or only update local state when no service is present.
            SubscribeAllDataObjectsCommand = new RelayCommand(SubscribeAllDataObjects, () => !OfflineMode);
            SubscribeSelectedDataObjectsCommand = new RelayCommand(SubscribeSelectedDataObjects,
                () => !OfflineMode && SelectedDataObjects.Any());
            UnsubscribeAllDataObjectsCommand = new RelayCommand(UnsubscribeAllDataObjects, () => !OfflineMode);
            UnsubscribeSelectedDataObjectsCommand = new RelayCommand(UnsubscribeSelectedDataObjects,
                () => SelectedDataObjects.Any());
            RemoveAllDataObjectsCommand =
                new RelayCommand(RemoveAllDataObjects, CanExecuteCommunicationCommands);
            RemoveSelectedDataObjectsCommand =
                new RelayCommand(RemoveSelectedDataObjects,
                    () => CanExecuteCommunicationCommands() && SelectedDataObjects.Any());

            // Per-row commands receive the row from the view as parameter; a null parameter
            // disables every one of them.
            ReadDataObjectCommand = new RelayCommand<DataObjectRow>(ReadDataObject, o => CanExecuteCommunicationCommands() && o != null && o.CanRead);
            WriteDataObjectCommand = new RelayCommand<DataObjectRow>(WriteDataObject,
                o =>
                    CanExecuteCommunicationCommands() && o != null && o.CanWrite && o.DataObject.ValueAbstract.IsValid);
            // Starting a row simulation needs a valid value, a simulatable row, the simulate
            // permission and an active global simulation in the device.
            StartSimulateDataObjectCommand = new RelayCommand<DataObjectRow>(StartSimulateDataObject, o =>
                CanExecuteCommunicationCommands() && o != null && o.DataObject.ValueAbstract.IsValid &&
                o.CanSimulate && PermissionService.Permissions.CanDataObjectsSimulate && GlobalSimulationStarted);
            // Stopping a row simulation additionally needs device support for switching local
            // simulation off; the null check on the service comes before that property is read.
            StopSimulateDataObjectCommand = new RelayCommand<DataObjectRow>(StopSimulateDataObject, o =>
                CanExecuteCommunicationCommands() && o != null && o.CanSimulate && o.IsInSimulationState &&
                GlobalSimulationStarted && _renlanixService != null && PermissionService.Permissions.CanDataObjectsSimulate && _renlanixService.IsLocalSimulationOffSupported);
            StartGlobalSimulationCommand = new RelayCommand(StartGlobalSimulation, CanExecuteStartSimulationCommand);
            StopGlobalSimulationCommand = new RelayCommand(StopGlobalSimulation, CanExecuteStopSimulationCommand);
            // Add and remove are mutually exclusive per row through its IsAdded flag.
            RemoveDataObjectCommand = new RelayCommand<DataObjectRow>(RemoveDataObject, o => o != null && o.IsAdded);
            AddDataObjectCommand = new RelayCommand<DataObjectRow>(AddDataObject, o => o != null && !o.IsAdded);
            SubscribeDataObjectCommand = new RelayCommand<DataObjectRow>(SubscribeDataObject, _ => !OfflineMode);
            UnsubscribeDataObjectCommand = new RelayCommand<DataObjectRow>(UnsubscribeDataObject, _ => !OfflineMode);
            ExecuteTestCommand = new RelayCommand(ExecuteTest);

            // Must be set before LoadDataObjects, because each new row copies this level in
            // UpdateUserLevel.
            CurrentUserLevel = PermissionService.UserInfoManager.UserLevelSubject.GetSubject().Value.Level;
            
            // Fills AllDataObjects; runs for both online and offline panels.
            LoadDataObjects();
        }

        // Renlanix is connecting or disconnecting
        private async void RenlanixServiceOnConnectionChanged(object sender,
            ServiceStateEventArgs e)
        {
            // On disconnect an active global simulation is stopped locally; since the service is
            // no longer connected, StopGlobalSimulation skips the device write and only resets row
            // flags and read-only states.
            if (e.NewState == ServiceState.Disconnected)
            {
                if (GlobalSimulationStarted)
                {
                    // Force reset of simulation-status below, and avoid write protocol in connectionlost use case
                    StopGlobalSimulation();
                }
            }
            else if (e.NewState == ServiceState.Connected)
            {
                // On connect every added row is re-read in turn; the copy keeps the loop stable if
                // rows are removed during the awaits.
                foreach (var dataObjectRow in AddedDataObjects.ToList())
                {
                    await ReadDataObjectImpl(dataObjectRow);
                }
            }
        }

        /// <summary>
        /// Looks up the added row with the ID "PZD_595" and, if present, sets its value to "4" with
        /// origin File; nothing is sent to the device.
        /// </summary>
        private void ExecuteTest()
        {
            var test = AddedDataObjects.FirstOrDefault(x => x.DataObject.ID == "PZD_595");

            if (test != null)
            {
                test.DataObject.ValueAbstract.SetValueBase("4", OriginOfValue.File);
            }
        }

        private void AddedDataObjectsOnCollectionChanged(object sender,
            NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Sends a message through the MvvmLight messenger asking the view to fit its columns to
        /// the freshly loaded rows.
        /// </summary>
        private void BestFit()
        {
            Messenger.Default.Send(new DataObjectMonitorBestFitColumnMessage());
        }

        /// <summary>
        /// Global simulation can be started only when communication is possible, the simulate
        /// permission is granted, CurrentUserLevel equals 6 and no global simulation is active yet.
        /// </summary>
        private bool CanExecuteStartSimulationCommand()
        {
            return CanExecuteCommunicationCommands()
                   && PermissionService.Permissions.CanDataObjectsSimulate
                   && CurrentUserLevel == 6
                   && !GlobalSimulationStarted;
        }

        /// <summary>
        /// Mirror of the start guard, but requires a global simulation to be active already.
        /// </summary>
        private bool CanExecuteStopSimulationCommand()
        {
            return CanExecuteCommunicationCommands()
                   && PermissionService.Permissions.CanDataObjectsSimulate
                   && CurrentUserLevel == 6
                   && GlobalSimulationStarted;
        }

        /// <summary>
        /// May be raised off the UI thread, so the update is queued onto the captured dispatcher
        /// before bound properties and rows are changed.
        /// </summary>
        private void DeviceAuthorizationServiceOnDeviceUserLevelChanged(object sender,
            DeviceUserLevelEventArgs e)
        {
            _dispatcher.BeginInvoke(() => {
                // The panel's level is taken from the service's current value, while each row
                // below gets the level carried by the event arguments.
                CurrentUserLevel = _deviceAuthorizationService.CurrentDeviceUserLevel.Value;

                // Computed once per event and shared by all rows instead of being re-evaluated for
                // each row.
                var canSimulate = CheckCanSimulate();

                foreach (DataObjectRow allDataObject in AllDataObjects)
                {
                    allDataObject.UpdateUserLevel(e.CurrentDeviceUserLevel.Value, canSimulate);
                }
            });
        }

        /// <summary>
        /// Logs the two inputs and returns true only when the user has the simulate permission and
        /// the device supports simulation.
        /// </summary>
        private bool CheckCanSimulate()
        {
            Log.Debug("DataObjectMonitorSimulationInfo");
            Log.Debug($"User has permission CanDataObjectsSimulate: {PermissionService.Permissions.CanDataObjectsSimulate}");
            Log.Debug($"RenlanixDeviceInfoService.IsSimulationSupported: {RenlanixDeviceInfoService.IsSimulationSupported}");
            return PermissionService.Permissions.CanDataObjectsSimulate && RenlanixDeviceInfoService.IsSimulationSupported;
        }

        /// <summary>
        /// Handles values the device pushes on its own; only rows present in SubscribedDataObjects
        /// are flagged, other protocols are ignored.
        /// </summary>
        private void RenlanixServiceOnUnrequestedProtocolReceived(object sender,
            ServiceEventArgs e)
        {
            // A protocol without a data object is treated as a contract breach and throws rather
            // than being silently dropped.
            if (e.Protocol == null)
            {
                throw new InvalidOperationException("Protocol is null");
            }

            if (e.Protocol.DataObject == null)
            {
                throw new InvalidOperationException("DataObject is null");
            }

            // SingleOrDefault throws if two subscribed rows share an ID; StartSubscription's
            // Contains check keeps a row from being added twice.
            DataObjectRow subscribedDataObject = SubscribedDataObjects.SingleOrDefault(s => s.DataObject.ID == e.Protocol.DataObject.ID);

            if (subscribedDataObject == null)
            {
                return;
            }
            // ValueUpdated is pulsed: if it is already true it is first queued back to false, then
            // queued to true, so the view sees a fresh change on every update.
            if (subscribedDataObject.ValueUpdated)
            {
                _dispatcher.BeginInvoke(() =>
                {
                    subscribedDataObject.ValueUpdated = false;
                }, DispatcherPriority.ContextIdle);
            }

            // Both actions are queued at the same ContextIdle priority, so the reset runs before
            // the new true value.
            _dispatcher.BeginInvoke(() =>
            {
                subscribedDataObject.ValueUpdated = true;
            }, DispatcherPriority.ContextIdle);
        }

        
    #region GUI

        /// <summary>
        /// Shared communication guard: not offline, a service exists and is connected, and at least
        /// one row has been added.
        /// </summary>
        private bool CanExecuteCommunicationCommands()
        {
            return !OfflineMode && _renlanixService != null && _renlanixService.IsConnected && AddedDataObjects.Any();
        }

        /// <summary>
        /// Builds one row per catalogue object, with process data first, parameters second and all
        /// other types last; within each group rows are ordered by DataObjectHelper.GetDataObjectId
        /// of the ID.
        /// </summary>
        private void LoadDataObjects()
        {
            // OrderByDescending on a bool puts true before false, which is how a type is moved to
            // the front.
            IEnumerable<DataObjectRenlanix> dataObjects =
                RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix().OrderByDescending(x => x.DataObjectType == Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.ProcessData)
                    .ThenByDescending(x => x.DataObjectType == Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.Parameter)
                    .ThenBy(x => DataObjectHelper.GetDataObjectId(x.ID));

            // Computed once for the whole catalogue, since it depends only on permissions and
            // device capabilities.
            bool canSimulate = CheckCanSimulate();
            foreach (DataObjectRenlanix dataObjectRenlanix in dataObjects)
            {
                // Each row carries the device's parameter subscription support so it can decide on
                // its own display.
                var row = new DataObjectRow { DataObject = dataObjectRenlanix, IsParameterSubscriptionSupported = RenlanixDeviceInfoService.IsParameterSubscriptionSupported };
                row.UpdateUserLevel(CurrentUserLevel, canSimulate);
                AllDataObjects.Add(row);
            }
        }

        /// <summary>
        /// Releases the panel: detaches two handlers, marks every value valid again and switches
        /// off every subscription in the device.
        /// </summary>
        protected override async void OnDispose()
        {
            if (_deviceAuthorizationService != null)
            {
                _deviceAuthorizationService.DeviceUserLevelChanged -=
                    DeviceAuthorizationServiceOnDeviceUserLevelChanged;
            }
            if (_renlanixService != null)
            {
                _renlanixService.UnrequestedProtocolReceived -= RenlanixServiceOnUnrequestedProtocolReceived;

                // as the device is not connected anymore, set the IsValidDeviceValue to true again,
                // as there is currently no operation pending
                foreach (DataObjectRow dataObjectRow in AllDataObjects)
                {
                    // Applied to all catalogue rows, not only added ones, before the awaited
                    // unsubscribe runs.
                    dataObjectRow.DataObject.ValueAbstract.SetValidity(true, OriginOfValue.NotInitialized);
                }

                // Runs last, after the validity reset; it removes rows from SubscribedDataObjects
                // one by one.
                await StopAllSubscriptions();
            }
        }

        /// <summary>
        /// Shows an open dialog for .cdf and .pdmc files, then branches on the extension; the busy
        /// overlay stays on for the whole load.
        /// </summary>
        private async void OpenDataset()
        {
            string filePath = null;
            // Both extensions are offered; the dialog opens in the personal folder under the
            // shared dialog key.
            var settings = new FileDialogSettings(Environment.SpecialFolder.Personal, _fileOpenSaveKey, new List<FileExtensionType> { FileExtensionType.Cdf, FileExtensionType.Pdmc });

            if (OpenFileDialogEx.ShowDialog(ref filePath, settings))
            {
                IsBusy = true;
                BusyMessage = SoftwareTexts.T_DataObjectMonitorViewModel_TheFileIsLoadedPleaseWait;
                _recentFilesService.Add(filePath);

                // The comparison is exact, so an extension written in other letter case falls
                // through to the invalid format message.
                if (Path.GetExtension(filePath) == ".cdf")
                {
                    if (await LoadDataset(filePath))
                    {
                        // Column fitting is requested only when the load reported success; a
                        // failed load returns false and leaves the layout as is.
                        BestFit();
                    }
                }
                else if (Path.GetExtension(filePath) == ".pdmc")
                {
                    if (await LoadProcessDataMonitorConfigurationFile(filePath))
                    {
                        BestFit();
                    }
                }
                else
                {
                    // Busy is cleared before the modal message box so the overlay does not cover
                    // it.
                    IsBusy = false;

                    MessageBoxEx.Show(
                        Application.Current.MainWindow,
                        SoftwareTexts.T_DataObjectMonitorViewModel_InvalidFileFormat.Replace("$FILEPATH$", filePath)
                            .Replace("$CDF_FILE$", ".cdf")
                            .Replace("$PDMC_FILE$", ".pdmc"),
                        SoftwareTexts.T_Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                }

                // Reached on every branch, so the overlay is cleared even after a failed load.
                IsBusy = false;
            }
        }
        
        /// <summary>
        /// load process data monitor configuration file
        /// </summary>
        /// <param name="filePath">path to file</param>
        private async Task<bool> LoadProcessDataMonitorConfigurationFile(string filePath)
        {
            // Loads a monitor configuration and adds each listed row by ID, without values and
            // with the normal auto-read behaviour.
            ProcessDataMonitorConfiguration processDataMonitorConfiguration;

            try
            {
                // Rows are looked up by ID in a dictionary built from the catalogue; ToDictionary
                // throws on duplicate IDs, and any load failure is shown and reported as false
                // without touching the current rows.
                processDataMonitorConfiguration = ConfigurationFileFactory.Load(filePath, AllDataObjects.Select(x => x.DataObject).ToDictionary(x => x.ID), false);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, ex.Message);
                return false;
            }

            // The existing selection and added rows are cleared only after the file parsed without
            // error.
            await Reset();

            _recentFilesService.Add(filePath);

            // Progress counts every configured entry, including IDs not found in the catalogue, so
            // the count always reaches the total.
            var totalCount = processDataMonitorConfiguration.DataObjects.Count;
            var count = 0;

            foreach (DataObjectConfiguration dataObject in processDataMonitorConfiguration.DataObjects)
            {
                // Each call returns the incremented counter, which is fed into the next call to
                // drive the progress text.
                count = await LoadDataObject(dataObject.Identifier, totalCount, count);
            }

            return true;
        }

        /// <summary>
        /// Loads a .cdf dataset: parses it, replaces the current rows, asks whether stored values
        /// should be applied and adds parameters, process data and channels in that order.
        /// </summary>
        private async Task<bool> LoadDataset(string filePath)
        {
            FileDatasetRenlanix dataset;

            try
            {
                // A parse error shows the file path and exception text and returns false, leaving
                // the current rows untouched.
                dataset = XmlHelper.DeserializeObject<FileDatasetRenlanix>(filePath);
            }
            catch (Exception ex)
            {
                IsBusy = false;

                MessageBoxEx.Show(
                    Application.Current.MainWindow,
                    SoftwareTexts.T_DataObjectMonitorViewModel_FileCouldNotBeLoaded.Replace("$FILEPATH$", filePath) + "\n\n: " + ex.Message,
                    SoftwareTexts.T_Error,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return false;
            }

            // Clearing happens before the question below, so answering it cannot keep the previous
            // rows.
            await Reset();

            _recentFilesService.Add(filePath);

            var loadValues = false;

            // The question defaults to No; only an explicit Yes applies the stored values.
            if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTexts.T_DataObjectMonitor_LoadValuesFromSelectedConfigFileQuestion, SoftwareTexts.T_DataObjectMonitor_LoadValuesFromSelectedConfigFileQuestionHeader, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                loadValues = true;
            }

            // Sections may be absent, so each contributes only when present; for example 3
            // parameters, 2 process data and no channels give a total of 5.
            var totalCount = 0;

            if (dataset.Parameter != null)
            {
                totalCount = dataset.Parameter.Count;
            }

            if (dataset.ProcData != null)
            {
                totalCount += dataset.ProcData.Count;
            }

            if (dataset.Channels != null)
            {
                totalCount += dataset.Channels.Count;
            }

            var count = 0;

            // The three loops below differ only in which section they read; with loadValues set,
            // the stored value is passed and the auto-read is skipped.
            if (dataset.Parameter != null)
            {
                foreach (FileDataObjectValueRenlanix value in dataset.Parameter)
                {
                    if (loadValues)
                    {
                        count = await LoadDataObject(value.Id, totalCount, count, value.Value);
                    }
                    else
                    {
                        count = await LoadDataObject(value.Id, totalCount, count);
                    }
                }
            }

            if (dataset.ProcData != null)
            {
                foreach (FileDataObjectValueRenlanix value in dataset.ProcData)
                {
                    if (loadValues)
                    {
                        count = await LoadDataObject(value.Id, totalCount, count, value.Value);
                    }
                    else
                    {
                        count = await LoadDataObject(value.Id, totalCount, count);
                    }
                }
            }

            if (dataset.Channels != null)
            {
                foreach (FileDataObjectValueRenlanix value in dataset.Channels)
                {
                    if (loadValues)
                    {
                        count = await LoadDataObject(value.Id, totalCount, count, value.Value); 
                    }
                    else
                    {
                        count = await LoadDataObject(value.Id, totalCount, count);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds the catalogue row with the given ID, optionally sets its value from the file, and
        /// returns count plus one while updating the progress text.
        /// </summary>
        private async Task<int> LoadDataObject(string dataObjId, int totalCount, int count, string dataObjValue = null)
        {
            // An ID that is not in the catalogue is skipped but still counted; SingleOrDefault
            // throws if the catalogue holds the ID twice.
            DataObjectRow dataObject = AllDataObjects.SingleOrDefault(x => x.DataObject.ID == dataObjId);
            if (dataObject != null)
            {
                // A non-null value turns off the auto-read so a read from the device cannot
                // overwrite the file value; an empty string still skips the read but sets nothing.
                await AddDataObjectImpl(dataObject, dataObjValue != null);

                // set read value if specified
                if (!string.IsNullOrEmpty(dataObjValue))
                {
                    // Runs after the row is added, so any automatic subscription set up during the
                    // add is already in place when the file value lands.
                    dataObject.DataObject.ValueAbstract.SetValueBase(dataObjValue, OriginOfValue.File);
                }
            }

            // Example: with totalCount 5 and count 2 on entry, this returns 3 and the text shows 3
            // of 5.
            count++;

            BusyMessage = SoftwareTexts.T_DataObjectMonitorViewModel_TheFileIsLoadedPleaseWait +
                          "\n\n" +
                          SoftwareTexts.T_DataObjectMonitorViewModel_DataobjectCOUNTofTOTAL_COUNT.Replace("$COUNT$",
                              count.ToString()).Replace("$TOTAL_COUNT$",
                              totalCount.ToString());

            return count;
        }

        /// <summary>
        /// Writes the added rows to a .cdf dataset, grouped by type into parameters, process data
        /// and channels, together with device identification.
        /// </summary>
        private void SaveDataset()
        {
            const FileExtensionType filter = FileExtensionType.Cdf;
            string filePath = null;
            var settings = new FileDialogSettings(Environment.SpecialFolder.Personal, _fileOpenSaveKey, filter);

            if (!SaveFileDialogEx.ShowDialog(ref filePath, settings))
            {
                return;
            }
            
            // An existing file that is in use is refused with a message instead of being
            // overwritten.
            if (File.Exists(filePath) && Alrinia.Client.Modules.Utils.Common.Logic.Files.FileHelper.IsFileInUse(new FileInfo(filePath)))
            {
                string msg = SoftwareTexts.T_SnapshotAnalyzer_AccessToFileSELECTEDPATHIsNotPo_4443.Replace("$SELECTEDPATH$", "'" + filePath + "'");
                MessageBoxEx.Show(Application.Current.MainWindow, msg, SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Header fields come from the connected or offline device info; the timestamp is UTC
            // formatted with the invariant culture.
            var dd = new FileDatasetRenlanix
            {
                Version = RenlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString,
                Timestamp = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture),
                DeviceType = (ushort)RenlanixDeviceInfoService.ProductVariant.ProductType,
                DeviceTypeSpecified = true,
                Name = RenlanixDeviceInfoService.ProductVariant.ProductType.ToString(),
                Description = string.Empty,
            };

            var inputParameters = new List<FileDataObjectValueRenlanix>();
            // Parameters store only ID and value; invalid values are stored as an empty string.
            foreach (var dataObjectRow in AddedDataObjects.Where(x => x.DataObject.DataObjectType == Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.Parameter))
            {
                var input = new FileDataObjectValueRenlanix
                {
                    Id = dataObjectRow.DataObject.ID,
                    Value = dataObjectRow.DataObject.ValueAbstract.IsValid ? dataObjectRow.DataObject.ValueAbstract.GetValueAsString() : string.Empty,
                };
                inputParameters.Add(input);
            }

            var outputParameters = new List<FileDataObjectValueRenlanix>();
            foreach (var dataObjectRow in AddedDataObjects.Where(x => x.DataObject.DataObjectType == Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.ProcessData))
            {
                
                // Process data and channels also store the read status byte, or no status when
                // none was read.
                var output = new FileDataObjectValueRenlanix
                {
                    Id = dataObjectRow.DataObject.ID,
                    Value = dataObjectRow.DataObject.ValueAbstract.IsValid ? dataObjectRow.DataObject.ValueAbstract.GetValueAsString() : string.Empty,
                    Status = dataObjectRow.DataObject.ReadStatusByte == null ? default(int?) : dataObjectRow.DataObject.ReadStatusByte
                };
                outputParameters.Add(output);
            }

            var channels = new List<FileDataObjectValueRenlanix>();
            foreach (var dataObjectRow in AddedDataObjects.Where(x => x.DataObject.DataObjectType == Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.Channel))
            {
                var channel = new FileDataObjectValueRenlanix
                {
                    Id = dataObjectRow.DataObject.ID,
                    Value = dataObjectRow.DataObject.ValueAbstract.IsValid ? dataObjectRow.DataObject.ValueAbstract.GetValueAsString() : string.Empty,
                    Status = dataObjectRow.DataObject.ReadStatusByte == null ? default(int?) : dataObjectRow.DataObject.ReadStatusByte
                };
                channels.Add(channel);
            }

            // Sections are assigned only when they have entries, so empty groups are left unset in
            // the written file.
            if (inputParameters.Any())
            {
                dd.Parameter = inputParameters;
            }

            if (outputParameters.Any())
            {
                dd.ProcData = outputParameters;
            }

            if (channels.Any())
            {
                dd.Channels = channels;
            }

            // The recent files list is updated only after serialization returned.
            XmlHelper.SerializeObject(dd, filePath);
            _recentFilesService.Add(filePath);
        }

        /// <summary>
        /// Reads every readable added row one after another; the connection is checked before each
        /// read, so a disconnect part way stops the remaining reads.
        /// </summary>
        private async void ReadAllDataObjects()
        {
            IsBusy = true;

            // The copy keeps the loop valid if rows are added or removed during the awaits.
            foreach (DataObjectRow dataObjectRow in AddedDataObjects.Where(x => x.CanRead).ToList())
            {
                if (_renlanixService != null && _renlanixService.IsConnected && !_renlanixService.IsDisconnecting)
                {
                    // do not handle exception of device (Warning 901) here because reading occurs in a 
                    // background task. If a notification of device is shown here, the controlkit (and Desktop)
                    // would freeze, because of openend modal windows
                    await ReadDataObjectImpl(dataObjectRow);
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// Same sequential read for the selected rows; the connection check is left to
        /// ReadDataObjectImpl.
        /// </summary>
        private async void ReadSelectedDataObjects()
        {
            IsBusy = true;

            foreach (DataObjectRow dataObjectRow in SelectedDataObjects.Where(x => x.CanRead).ToList())
            {
                // do not handle exception of device (Warning 901) here because reading occurs in a 
                // background task. If a notification of device is shown here, the controlkit (and Desktop)
                // would freeze, because of openend modal windows
                await ReadDataObjectImpl(dataObjectRow);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Writes each writable added row with a valid value in turn; WriteDataObjectImpl sends
        /// only parameters.
        /// </summary>
        private async void WriteAllDataObjects()
        {
            IsBusy = true;

            foreach (var dataObjectRow in AddedDataObjects.Where(x => x.CanWrite && x.DataObject.ValueAbstract.IsValid).ToList())
            {
                await WriteDataObjectImpl(dataObjectRow);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Selected-row counterpart of WriteAllDataObjects, with the same row filter.
        /// </summary>
        private async void WriteSelectedDataObjects()
        {
            IsBusy = true;

            foreach (var dataObjectRow in SelectedDataObjects.Where(x => x.CanWrite && x.DataObject.ValueAbstract.IsValid).ToList())
            {
                await WriteDataObjectImpl(dataObjectRow);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Subscribes readable added rows that are not yet subscribed, one after another.
        /// </summary>
        private async void SubscribeAllDataObjects()
        {
            List<DataObjectRow> dataObjectRows = AddedDataObjects
                .Where(x => x.CanRead)
                .Where(x => !SubscribedDataObjects.Contains(x))
                .ToList();
            await StartSubscriptions(dataObjectRows);
        }

        /// <summary>
        /// Same filter as SubscribeAllDataObjects, applied to the selection.
        /// </summary>
        private async void SubscribeSelectedDataObjects()
        {
            List<DataObjectRow> dataObjectRows = SelectedDataObjects
                .Where(x => x.CanRead)
                .Where(x => !SubscribedDataObjects.Contains(x))
                .ToList();
            await StartSubscriptions(dataObjectRows);
        }

        /// <summary>
        /// Switches monitoring off for every row in SubscribedDataObjects.
        /// </summary>
        private async void UnsubscribeAllDataObjects()
        {
            await StopAllSubscriptions();
        }

        /// <summary>
        /// Only selected rows that are currently subscribed are passed on.
        /// </summary>
        private async void UnsubscribeSelectedDataObjects()
        {
            List<DataObjectRow> dataObjectRows = SelectedDataObjects
                .Where(x => SubscribedDataObjects.Contains(x))
                .ToList();
            await StopSubscriptions(dataObjectRows);
        }

        /// <summary>
        /// Removes every added row, stopping its subscription first.
        /// </summary>
        private async void RemoveAllDataObjects()
        {
            await RemoveAllAddedDataObjectsImpl();
        }

        /// <summary>
        /// Works on a copy because RemoveDataObjectImpl removes from AddedDataObjects while the
        /// loop runs.
        /// </summary>
        private async Task RemoveAllAddedDataObjectsImpl()
        {
            List<DataObjectRow> addedDataObjects = AddedDataObjects.ToList();
            foreach (DataObjectRow dataObjectRow in addedDataObjects)
            {
                await RemoveDataObjectImpl(dataObjectRow);
            }
        }

        /// <summary>
        /// Removing a row does not take it out of SelectedDataObjects, so the copy is taken over an
        /// unchanged list.
        /// </summary>
        private async void RemoveSelectedDataObjects()
        {
            List<DataObjectRow> selectedDataObjects = SelectedDataObjects.ToList();
            foreach (DataObjectRow dataObjectRow in selectedDataObjects)
            {
                await RemoveDataObjectImpl(dataObjectRow);
            }
        }

        /// <summary>
        /// Public entry for views that add a row without going through the command.
        /// </summary>
        public async void AddDataObject(DataObjectRow dataObjectRow)
        {
            await AddDataObjectImpl(dataObjectRow);
        }

        /// <summary>
        /// Adds a row once and marks it added; with the autostart options it reads the row and then
        /// subscribes it, or reads it again where subscription is not possible.
        /// </summary>
        public async Task AddDataObjectImpl(DataObjectRow dataObjectRow, bool skipAutoRead = false)
        {
            // A row that is already added is left alone, so duplicates never enter the list and no
            // read or subscription is repeated.
            if (!AddedDataObjects.Contains(dataObjectRow))
            {
                AddedDataObjects.Add(dataObjectRow);
                dataObjectRow.IsAdded = true;

                if (!skipAutoRead)
                {
                    if (AutostartDataObjectRead)
                    {
                        await ReadDataObjectImpl(dataObjectRow);
                    }
                }

                // subscribe if subscription is active
                if (AutostartSubscription)
                {
                    // Subscription is used when the device supports parameter subscription or the
                    // object can be monitored; otherwise a parameter is read once instead.
                    if (RenlanixDeviceInfoService.IsParameterSubscriptionSupported || dataObjectRow.DataObject.CanMonitor)
                    {
                        await StartSubscription(dataObjectRow);
                    }
                    else if (!RenlanixDeviceInfoService.IsParameterSubscriptionSupported && dataObjectRow.DataObject.DataObjectType == DataObjectType.Parameter)
                    {
                        // read
                        await ReadDataObjectImpl(dataObjectRow);
                    }
                }

                // Adding changes the guards that test AddedDataObjects, so WPF is asked to
                // re-check them.
                CommandManager.InvalidateRequerySuggested();
            }
        }
        
        /// <summary>
        /// Public entry for views that remove a row; unlike RemoveDataObject it does not request a
        /// guard re-check.
        /// </summary>
        public async void RemoveFromAddedDataObjects(DataObjectRow dataObjectRow)
        {
            await RemoveDataObjectImpl(dataObjectRow);

        }

        private async void RemoveDataObject(DataObjectRow dataObjectRow)
        {
            await RemoveDataObjectImpl(dataObjectRow);
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Stops the row's subscription before removing it, so no row leaves the list while
        /// monitoring is still on in the device.
        /// </summary>
        internal async Task RemoveDataObjectImpl(DataObjectRow dataObjectRow)
        {
            if (AddedDataObjects.Contains(dataObjectRow))
            {
                await StopSubscription(dataObjectRow);
                AddedDataObjects.Remove(dataObjectRow);
                dataObjectRow.IsAdded = false;
            }
        }

        private async void WriteDataObject(DataObjectRow dataObjectRow)
        {
            await WriteDataObjectImpl(dataObjectRow);
        }


        /// <summary>
        /// Switches off every current subscription, working on a copy because StopSubscription
        /// removes rows from SubscribedDataObjects.
        /// </summary>
        private async Task StopAllSubscriptions()
        {
                IsBusy = true;
                var subscribedDataObjects = SubscribedDataObjects.ToList();
                foreach (DataObjectRow subscribedDataObject in subscribedDataObjects)
                {
                    if (_renlanixService != null)
                    {
                        await StopSubscription(subscribedDataObject);
                    }
                }
                IsBusy = false;
        }

        /// <summary>
        /// Stops subscriptions for the given rows in turn, with the panel marked busy for the
        /// duration.
        /// </summary>
        private async Task StopSubscriptions(IList<DataObjectRow> dataObjectRows)
        {
            IsBusy = true;
            foreach (var dataObjectRow in dataObjectRows)
            {
                await StopSubscription(dataObjectRow);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Switches monitoring off for one row and removes it from SubscribedDataObjects; without a
        /// service only the local state is cleared.
        /// </summary>
        private async Task StopSubscription(DataObjectRow dataObjectRow)
        {
            // Parameters are not subscribed when the device lacks parameter subscription, so there
            // is nothing to stop.
            if (dataObjectRow.DataObject.DataObjectType == DataObjectType.Parameter
                && !RenlanixDeviceInfoService.IsParameterSubscriptionSupported)
            {
                return;
            }

            // Rows that are not subscribed are ignored, so stopping twice is harmless.
            if (SubscribedDataObjects.Contains(dataObjectRow))
            {
                dataObjectRow.IsBusy = true;
                if (_renlanixService != null)
                {
                    await _renlanixService.WriteMonitoringAsync(dataObjectRow.DataObject.ID, false);
                }
                dataObjectRow.IsSubscribed = false;
                SubscribedDataObjects.Remove(dataObjectRow);
                dataObjectRow.IsBusy = false;
            }
        }

        /// <summary>
        /// Subscribes the given rows sequentially; without a service nothing is sent and no row
        /// changes.
        /// </summary>
        private async Task StartSubscriptions(IList<DataObjectRow> dataObjectRows)
        {
            IsBusy = true;

            // subscribe sequentially
            foreach (DataObjectRow dataObjectRow in dataObjectRows)
            {
                if (_renlanixService != null)
                { 
                    await StartSubscription(dataObjectRow);
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// Switches monitoring on for one row; the row counts as subscribed only if the device call
        /// reports no error.
        /// </summary>
        private async Task StartSubscription(DataObjectRow dataObjectRow)
        {
            if (dataObjectRow.DataObject.DataObjectType == DataObjectType.Parameter
                && !RenlanixDeviceInfoService.IsParameterSubscriptionSupported)
            {
                return;
            }

            if (_renlanixService == null)
            {
                return;
            }

            // Subscribing a row that is already in the list does nothing, which keeps the
            // unrequested protocol lookup free of duplicates.
            if (!SubscribedDataObjects.Contains(dataObjectRow))
            {
                dataObjectRow.IsBusy = true;

                // The row is listed before the device call so that values pushed while the call is
                // pending are already matched by the unrequested protocol handler.
                SubscribedDataObjects.Add(dataObjectRow);

                var errorHandling = await _renlanixService.WriteMonitoringAsync(dataObjectRow.DataObject.ID, true);

                // remove if error occured
                if (errorHandling.Error)
                {
                    // On error the row is taken out again and IsSubscribed stays false.
                    SubscribedDataObjects.Remove(dataObjectRow);
                }
                else
                {
                    dataObjectRow.IsSubscribed = true;
                }

                dataObjectRow.IsBusy = false;
            }
        }

        /// <summary>
        /// Clears the selection and removes every added row; used before a file load fills the
        /// monitor again.
        /// </summary>
        private async Task Reset()
        {
            SelectedDataObjects.Clear();
            await RemoveAllAddedDataObjectsImpl();
        }

        /// <summary>
        /// Writes one row to the device; only parameters are sent, other types return without a
        /// call.
        /// </summary>
        private async Task WriteDataObjectImpl(DataObjectRow dataObjectRow)
        {
            // do nothing if Renlanix is disconnecting or is not connected
            if (_renlanixService == null || !_renlanixService.IsConnected || _renlanixService.IsDisconnecting)
            {
                return;
            }
            // Callers filter on IsValid, so reaching this with an invalid value throws.
            if (!dataObjectRow.DataObject.ValueAbstract.IsValid)
            {
                throw new InvalidOperationException(dataObjectRow.DataObject.ID + ": Invalid state: IsValidUiValue == true and IsValidDeviceValue == false");
            }

            if (dataObjectRow.DataObject.DataObjectType == DataObjectType.Parameter)
            {
                dataObjectRow.IsBusy = true;
                await _renlanixService.WriteDataObjectAsync(dataObjectRow.DataObject);
                dataObjectRow.IsBusy = false;
            }
        }

        /// <summary>
        /// Command handler; re-checks guards afterwards because the row's simulation state has
        /// changed.
        /// </summary>
        private async void StartSimulateDataObject(DataObjectRow dataObjectRow)
        {
            await StartSimulateDataObjectImpl(dataObjectRow);
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Stops the row's local simulation and reads the row again when it is not subscribed.
        /// </summary>
        private async void StopSimulateDataObject(DataObjectRow dataObjectRow)
        {
            await StopSimulateDataObjectImpl(dataObjectRow);
            CommandManager.InvalidateRequerySuggested();

            // issue #19724: when exiting local simulation in subscription use case the state
            // of the observable data object is unclear. Try to read if data is not subscribed.
            if (!dataObjectRow.IsSubscribed)
            {
                await ReadDataObjectImpl(dataObjectRow);
            }
        }

        /// <summary>
        /// Turns global simulation on in the device, clears all row simulation flags and makes
        /// objects with WriteLevel above 6 editable.
        /// </summary>
        private async void StartGlobalSimulation()
        {
            // do nothing if Renlanix is disconnecting or is not connected
            if (_renlanixService == null || !_renlanixService.IsConnected || _renlanixService.IsDisconnecting)
            {
                return;
            }

            // Refused with an error message when the device already reports an active global
            // simulation.
            if (_renlanixService.IsAnyGlobalSimulationActive)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_GlobalSimulationAlreadyActive);
                return;
            }

            IsBusy = true;

            await _renlanixService.WriteGlobalSimulationAsync(true);

            // Flags are reset for every catalogue row, not only added ones.
            foreach (DataObjectRow dataObjectRow in AllDataObjects)
            {
                dataObjectRow.IsInSimulationState = false;
            }

            // StopGlobalSimulation sets these same rows back to read-only.
            foreach (DataObjectRow dataObjectRow in AllDataObjects.Where(x => x.DataObject.WriteLevel > 6).ToList())
            {
                dataObjectRow.DataObject.ValueAbstract.IsReadOnly = false;
            }

            IsBusy = false;
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Resets local state first, then switches global simulation off in the device if still
        /// connected, then starts a read for each row that was simulated.
        /// </summary>
        private async void StopGlobalSimulation()
        {
            IsBusy = true;

            // The simulated rows are captured before their flags are cleared, since the reads at
            // the end need this list.
            var simulatedDataObjects = AllDataObjects.Where(x => x.IsInSimulationState).ToList();

            // Reverses the editable state set by StartGlobalSimulation.
            foreach (DataObjectRow dataObjectRow in AllDataObjects.Where(x => x.DataObject.WriteLevel > 6).ToList())
            {
                dataObjectRow.DataObject.ValueAbstract.IsReadOnly = true;
            }
            
            // reset state of data object (important for IsValid flag)
            foreach (DataObjectRow dataObjectRow in simulatedDataObjects)
            {
                dataObjectRow.IsInSimulationState = false;
            }

            // prevent disconnection issue #25207
            var renlanixService = this._renlanixService;
            if (renlanixService != null && renlanixService.IsConnected && !renlanixService.IsDisconnecting)
            {
                await _renlanixService.WriteGlobalSimulationAsync(false);
            }

            // issue #19724: now read all data objects after global simulation has stopped
            foreach (DataObjectRow dataObjectRow in simulatedDataObjects)
            {
                // ReadDataObject is async void, so these reads are started without waiting; busy
                // is cleared while they may still run.
                ReadDataObject(dataObjectRow);
            }

            IsBusy = false;
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Subscribes one row; parameters without device support and a missing service are skipped
        /// inside StartSubscription.
        /// </summary>
        private async void SubscribeDataObject(DataObjectRow dataObjectRow)
        {
            await StartSubscription(dataObjectRow);
        }

        /// <summary>
        /// Unsubscribes one row through StopSubscription.
        /// </summary>
        private async void UnsubscribeDataObject(DataObjectRow dataObjectRow)
        {
            await StopSubscription(dataObjectRow);
        }

        /// <summary>
        /// Simulates one row with a valid value: enables local simulation for it once, then writes
        /// its value; invalid rows are left untouched.
        /// </summary>
        private async Task StartSimulateDataObjectImpl(DataObjectRow dataObjectRow)
        {
            if (dataObjectRow.DataObject.ValueAbstract.IsValid)
            {
                dataObjectRow.IsBusy = true;
                // The simulation switch is sent only on the first call, so calling again only
                // writes the current value.
                if (!dataObjectRow.IsInSimulationState)
                {
                    // write state
                    if (_renlanixService != null && _renlanixService.IsConnected && !_renlanixService.IsDisconnecting)
                    {
                        await _renlanixService.WriteLocalSimulationAsync(DataObjectHelper.GetDataObjectId(dataObjectRow.DataObject.ID), dataObjectRow.DataObject.DataObjectType, true);
                    }
                    // The flag is set even when the device is not reachable, so local state can be
                    // ahead of the device.
                    dataObjectRow.IsInSimulationState = true;
                }

                // write value
                if (_renlanixService != null && _renlanixService.IsConnected && !_renlanixService.IsDisconnecting)
                {
                    // Parameters send no status; other types send the row's read status byte along
                    // with the value.
                    if (dataObjectRow.DataObject.DataObjectType == DataObjectType.Parameter)
                    {
                        await _renlanixService.WriteLocalSimulationAsync(DataObjectHelper.GetDataObjectId(dataObjectRow.DataObject.ID), dataObjectRow.DataObject.DataObjectType, dataObjectRow.DataObject.ValueAbstract.GetValueAsString(), null);
                    }
                    else
                    {
                        await _renlanixService.WriteLocalSimulationAsync(DataObjectHelper.GetDataObjectId(dataObjectRow.DataObject.ID), dataObjectRow.DataObject.DataObjectType, dataObjectRow.DataObject.ValueAbstract.GetValueAsString(), dataObjectRow.DataObject.ReadStatusByte);
                    }
                }

                dataObjectRow.IsBusy = false;
            }
        }

        /// <summary>
        /// Switches local simulation off for a simulated row and clears its flag; a row not in
        /// simulation only has its busy flag toggled.
        /// </summary>
        private async Task StopSimulateDataObjectImpl(DataObjectRow dataObjectRow)
        {
            dataObjectRow.IsBusy = true;
            if (dataObjectRow.IsInSimulationState)
            {
                if (_renlanixService != null && _renlanixService.IsConnected && !_renlanixService.IsDisconnecting)
                {
                    await _renlanixService.WriteLocalSimulationAsync(DataObjectHelper.GetDataObjectId(dataObjectRow.DataObject.ID), dataObjectRow.DataObject.DataObjectType, false);
                }
                dataObjectRow.IsInSimulationState = false;
            }
            dataObjectRow.IsBusy = false;
        }

        private async void ReadDataObject(DataObjectRow dataObjectRow)
        {
            await ReadDataObjectImpl(dataObjectRow);
        }

        /// <summary>
        /// Reads one row by ID from the device and pulses ValueUpdated; while the service is
        /// absent, disconnected or disconnecting it returns without a call.
        /// </summary>
        private async Task ReadDataObjectImpl([NotNull] DataObjectRow dataObjectRow)
        {
            if (dataObjectRow == null)
            {
                throw new ArgumentNullException(nameof(dataObjectRow));
            }

            if (dataObjectRow.DataObject == null)
            {
                throw new InvalidOperationException("DataObject of DataObjectRow is null");
            }

            // do nothing if Renlanix is disconnecting or is not connected
            if (_renlanixService == null || !_renlanixService.IsConnected || _renlanixService.IsDisconnecting)
            {
                return;
            }

            dataObjectRow.IsBusy = true;

            // Only the ID is passed; the row's displayed value is updated outside this method.
            await _renlanixService.ReadDataObjectAsync(dataObjectRow.DataObject.ID);

            // signal value changed
            if (dataObjectRow.ValueUpdated)
            {
                // Same false-then-true pulse as in the unrequested protocol handler, queued in
                // order at ContextIdle priority.
                _dispatcher.BeginInvoke(() =>
                {
                    dataObjectRow.ValueUpdated = false;
                }, DispatcherPriority.ContextIdle);
            }

            _dispatcher.BeginInvoke(() =>
            {
                dataObjectRow.ValueUpdated = true;
            }, DispatcherPriority.ContextIdle);

            dataObjectRow.IsBusy = false;
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// Notifies only on real changes, as do the other settable properties below.
        /// </summary>
        public bool AutostartSubscription
        {
            get => _autostartSubscription;
            set
            {
                if (value == _autostartSubscription)
                {
                    return;
                }

                _autostartSubscription = value;
                RaisePropertyChanged();
            }
        }

        public bool AutostartDataObjectRead
        {
            get => _autostartDataObjectRead;
            set
            {
                if (value == _autostartDataObjectRead)
                {
                    return;
                }

                _autostartDataObjectRead = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Set privately from the constructor and the user level handler; the simulation guards
        /// compare it with 6.
        /// </summary>
        public byte CurrentUserLevel
        {
            get => _currentUserLevel;
            private set
            {
                if (value == _currentUserLevel)
                {
                    return;
                }

                _currentUserLevel = value;
                RaisePropertyChanged();
            }
        }

        public bool DragDropAllowed
        {
            get => _dragDropAllowed;

            set
            {
                if (value == _dragDropAllowed)
                {
                    return;
                }

                _dragDropAllowed = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// False whenever no service exists, so offline panels never see an active global
        /// simulation.
        /// </summary>
        public bool GlobalSimulationStarted => _renlanixService?.IsAnyGlobalSimulationActive == true;

        public bool ShowDataObjectValueChangedAnimation
        {
            get => _showDataObjectValueChangedAnimation;
            set
            {
                if (value == _showDataObjectValueChangedAnimation)
                {
                    return;
                }

                _showDataObjectValueChangedAnimation = value;
                RaisePropertyChanged();
            }
        }

        public RenlanixDeviceInfoService RenlanixDeviceInfoService { get; }

        public PermissionService PermissionService { get; }

        /// <summary>
        /// Fixed at construction: true for the offline constructor, false for the device-connected
        /// one.
        /// </summary>
        public bool OfflineMode { get; }

        #endregion
    }
}
