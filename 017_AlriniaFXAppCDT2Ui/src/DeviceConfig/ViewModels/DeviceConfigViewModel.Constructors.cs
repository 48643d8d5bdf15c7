/*
 * Builds the configuration panel's view model, either for an attached device or offline from a
 * file, and adds a few commands that open profile windows. Both public constructors chain into one
 * private constructor. It stores the services, wires the settings and shortcut events, and creates
 * the commands, most of which are disabled while IsBusy is set. It then takes the menu tree from
 * the definition service and subscribes to each data object's state streams on the main thread. It
 * finishes by creating the status and consistency check view models. Whether the panel counts as
 * connected is fixed once, by whether a RenlanixService was supplied.
 */
namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu.MenuItems;
    using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
    using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
    using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
    using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls;
    using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
    using Alrinia.Common.General;
    using Alrinia.Common.Service.Renlanix;
    using Alrinia.Common.Service.Renlanix.Services.Device;
    using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
    using Alrinia.FX.App.CDT2.Ui.Common.Services;
    using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
    using Alrinia.FX.App.CDT2.Ui.ConsistencyCheck.ViewModels;
    using Alrinia.FX.App.CDT2.Ui.Device.Services;
    using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
    using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models;
    using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;
    using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.ViewModels;
    using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views;
    using Alrinia.FX.App.Common.Ui.Settings;
    using GalaSoft.MvvmLight.CommandWpf;
    using Newtonsoft.Json.Linq;
    using ReactiveUI;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Reactive.Disposables.Fluent;
    using System.Reactive.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Threading;
    using IDisposable = System.IDisposable;

    /// <summary>Hauptdialog für die Konfiguration</summary>
    public partial class DeviceConfigViewModel : DeviceDocumentPanelViewModel, ICancelableProgressBusy
    {
        /// <summary>
        /// Used when a physical device is attached: the connection comes from the device's
        /// RenlanixService, and the device view model is also passed to the status view model so
        /// status display follows that device.
        /// </summary>
        public DeviceConfigViewModel(string deviceDisplayName, RenlanixDeviceInfoService renlanixDeviceInfoService, PhysicalDeviceViewModel physicalDeviceViewModel,
            RecentFilesService recentFilesService, CDT2Settings cdt2Settings,
            string? originFileName = null)
            : this(deviceDisplayName, renlanixDeviceInfoService, recentFilesService, cdt2Settings, physicalDeviceViewModel.RenlanixService, originFileName)
        {
            // This runs after the chained constructor has finished, so DeviceStatusViewModel
            // already exists and can be handed the device as well.
            PhysicalDeviceViewModel = physicalDeviceViewModel;
            DeviceStatusViewModel.PhysicalDeviceViewModel = physicalDeviceViewModel;
        }

        /// <summary>
        /// Offline variant, e.g. a configuration opened from a file: no RenlanixService is passed,
        /// so the base class gets isConnected false.
        /// </summary>
        public DeviceConfigViewModel(string deviceDisplayName, RenlanixDeviceInfoService renlanixDeviceInfoService, RecentFilesService recentFilesService, CDT2Settings cdt2Settings,
            string? originFileName = null) : this(deviceDisplayName, renlanixDeviceInfoService, recentFilesService, cdt2Settings, null, originFileName)
        {
        }

        /// <summary>
        /// Shared setup for both public constructors. The connected state is fixed here by whether
        /// renlanixService is null and is not recomputed later.
        /// </summary>
        private DeviceConfigViewModel(string deviceDisplayName, RenlanixDeviceInfoService renlanixDeviceInfoService, RecentFilesService recentFilesService, CDT2Settings cdt2Settings,
            RenlanixService? renlanixService, string? originFileName = null) : base(
            productType: renlanixDeviceInfoService.ProductVariant.ProductType, hasPhysicalDevice: renlanixService != null, originFileName)
        {
            _recentFilesService = recentFilesService;
            _cdt2Settings = cdt2Settings;

            DeviceDisplayName = deviceDisplayName;
            UserInfoManager = renlanixDeviceInfoService.DefinitionService.UserInfoManager;

            // Captures the dispatcher of the thread running the constructor, so the panel should
            // be constructed on the UI thread.
            _dispatcher = Dispatcher.CurrentDispatcher;

            // Subscribes to a singleton's event, which keeps a reference to this panel for as long
            // as the handler stays attached.
            ShortcutService.Instance.CtrlFPressed += OnCtrlFPressed;

            // Offline there is nothing to read from a device, so the data counts as fully read
            // from the start.
            if (!HasPhysicalDevice)
            {
                AllParametersRead = true;
            }

            RenlanixDeviceInfoService = renlanixDeviceInfoService;
            RenlanixService = renlanixService;
            DisplayNameTextId = "T_Ribbon_Configuration";
            ChangedMenuItemDataObjects = new ObservableCollection<MenuItemDataObject>();
            // Applies the current settings once by hand, because the subscription below only
            // reacts to later changes.
            OnSettingsChanged(this, EventArgs.Empty);

            _cdt2Settings.SettingsChanged += OnSettingsChanged;

            // The Cmd variants act on SelectedDetailMenuItem, while the Command variants act on
            // the item passed as the command parameter. In every case the trailing false is
            // MvvmLight's keepTargetAlive argument.
            WriteParameterCmd = new RelayCommand(() => { WriteParameter(SelectedDetailMenuItem); }, () => { return !IsBusy && WriteCanExecute(SelectedDetailMenuItem); }, false);
            WriteParameterCommand = new RelayCommand<MenuItemDataObject>(WriteParameter, o => !IsBusy && WriteCanExecute(o), false);
            WriteAllChangedParameterCmd = new RelayCommand(WriteAllChangedParameter, () => { return !IsBusy && WriteAllChangedCanExecute(); }, false);
            ReadParameterCmd = new RelayCommand(() => { ReadParameter(SelectedDetailMenuItem); }, () => { return !IsBusy && ReadCanExecute(SelectedDetailMenuItem); }, false);
            ReadParameterCommand = new RelayCommand<MenuItemDataObject>(ReadParameter, o => !IsBusy && ReadCanExecute(o), false);
            ReadAllParameterCmd = new RelayCommand(ReadAllParameterCmdExecuted, () => { return !IsBusy && ReadAllCanExecute(); }, false);
            EnterUnlockCodeCommand = new RelayCommand<MenuItemDataObject>(EnterUnlockCode, EnterUnlockCodeCanExecute, false);
            ResetToDefaultValueCommand = new RelayCommand<MenuItem>(ResetToDefaultValue, ResetToDefaultValueCanExecute, false);
            // The branch argument is ignored when deciding whether the command can run; only
            // IsBusy and ReadAllCanExecute count.
            ReadBranchCommand = new RelayCommand<MenuItem>(ReadBranch, o => !IsBusy && ReadAllCanExecute(), false);
            WriteBranchCommand = new RelayCommand<MenuItem>(WriteBranch, o => !IsBusy && WriteBranchCanExecute(o), false);
            WriteChangedBranchCommand = new RelayCommand<MenuItem>(WriteChangedBranch, o => !IsBusy && WriteChangedBranchCanExecute(o), false);
            OpenSubMenuCommand = new RelayCommand<MenuItem>(OpenSubMenu, false);
            ExecuteCommandoCommand = new RelayCommand<MenuItemCommandParameter>(ExecuteCommando, false);
            ExpandBranchCommand = new RelayCommand<MenuItem>(ExpandBranch, false);
            CollapseBranchCommand = new RelayCommand<MenuItem>(CollapseBranch, false);
            SelectParametersInBranchCommand = new RelayCommand<MenuItem>(SelectParametersInBranch, false);
            UnselectParametersInBranchCommand = new RelayCommand<MenuItem>(UnselectParametersInBranch, false);
            // Enabled only when the device info service reports maintenance support and no
            // operation is running.
            OpenMaintenanceInfoCommand = new RelayCommand(OpenMaintenanceInfo, () => !IsBusy && RenlanixDeviceInfoService.IsMaintenanceSupported, false);
            OpenDataObjectMonitorCommand = new RelayCommand(OpenDataObjectMonitor, () => !IsBusy, false);
            OpenDeviceInterfaceInfoCenterCommand = new RelayCommand(OpenDeviceInterfaceInfoCenter, () => !IsBusy, false);
            OpenDatasetDiffCommand = new RelayCommand(OpenDatasetDiff, () => !IsBusy, false);
            ShowPrintPreviewCommand = new RelayCommand(ShowPrintPreview, false);
            ShowExtendedPrintPreviewCommand = new RelayCommand(ShowExtendedPrintPreview, false);
            ShowSearchWindowCommand = new RelayCommand(ShowSearchWindow, false);
            ShowConsistencyCheckCmd = new RelayCommand(() => ShowHideConsistencyCheckWindow(true), () => !IsBusy, false);
            OpenConfigFileCommand = new RelayCommand(OpenConfigFile, () => !IsBusy, false);
            OpenSpecialMotorsOverviewCommand = new RelayCommand(OpenSpecialMotorsOverview, false);
            // Enabled when the device rule for either hardware test command is met. The dialog
            // always opens with MotorDirection.Open.
            OpenTrippingTorqueDialogCmd = new RelayCommand(() => OpenTrippingTorqueDialog(MotorDirection.Open), () => RuleOfCommandSatisfied(CommandId.StartHWTestClosing)
                                                                                                                       || RuleOfCommandSatisfied(CommandId.StartHWTestOpening),
                false);
            // Not gated by IsBusy, so cancelling stays possible while a long operation runs.
            CancelButtonCommand = new RelayCommand(Cancel, () => CanExecuteCancel, false);

            GeneratePdfCommand = new RelayCommand(ExportToPdf, () => !IsBusy, false);
            SaveAsCmd = new RelayCommand(SaveAs, false);
            SaveSelectionAsCmd = new RelayCommand(SaveSelectionAs, false);

            // The root folder is wrapped in a one-element collection so a tree control can bind to
            // it as its top level.
            MenuRootFolder = RenlanixDeviceInfoService.DefinitionService.MenuRepository.RootFolder;
            Menu = new ObservableCollection<MenuItemFolder> { MenuRootFolder };
            _subscribedProcessData = new List<DataObjectRenlanix>();

            // Selection starts at the root folder.
            SelectedMenuItem = MenuRootFolder;
            // The list is taken once here, so only data objects present in the tree at this point
            // get the subscriptions below.
            AllDataObjectMenuItems = MenuRootFolder.AllChildrenDataObject.ToList();
            foreach (var vm in AllDataObjectMenuItems)
            {
                // Skip(1) drops the first notification after subscribing, so the handler reacts
                // only to later changes. ObserveOn moves each handler onto the main-thread
                // scheduler, whichever thread raised the change. DisposeWith ties the
                // subscription's lifetime to CompositeDisposable.
                vm.DataObject.ValueAbstract.IsValidObs.GetSubject().Skip(1)
                    .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                    .Subscribe(_ => OnDataObjectValueIsValidChanged(vm.DataObject.ValueAbstract))
                    .DisposeWith(CompositeDisposable);

                // A change to IsChanged and a change to IsReadOnly go to the same handler.
                vm.DataObject.ValueAbstract.IsChangedObs.GetSubject().Skip(1)
                    .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                    .Subscribe(_ => OnDataObjectValueValueStateChanged(vm.DataObject.ValueAbstract))
                    .DisposeWith(CompositeDisposable);

                vm.DataObject.ValueAbstract.IsReadOnlyObs.GetSubject().Skip(1)
                    .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                    .Subscribe(_ => OnDataObjectValueValueStateChanged(vm.DataObject.ValueAbstract))
                    .DisposeWith(CompositeDisposable);

                // Value changes call a handler that takes no argument, so it cannot tell which
                // data object changed.
                vm.DataObject.ValueAbstract.ValueObs.GetSubject().Skip(1)
                    .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                    .Subscribe(_ => DataObjectOnValueChanged())
                    .DisposeWith(CompositeDisposable);
            }

            // Command and folder items are also captured once, from the same root.
            AllCommandMenuItems = MenuRootFolder.AllChildrenCommand.ToList();
            AllFolderMenuItems = MenuRootFolder.AllChildrenFolder.ToList();
            // Another singleton subscription that keeps this panel referenced while attached.
            ApplicationWideSettings.Instance.PropertyChanged += InstanceOnPropertyChanged;
            UpdateCommandMenuItems(AllCommandMenuItems);
            UpdateObjectIdVisibility();
            // renlanixService may be null here, in which case the status view model is created
            // without a device connection.
            DeviceStatusViewModel = new DeviceStatusViewModel(renlanixDeviceInfoService.DefinitionService, renlanixService);
            // The consistency check gets this panel as well as the definition service.
            ConsistencyCheckViewModel = new ConsistencyCheckViewModel(renlanixDeviceInfoService.DefinitionService, this);

            // Only a configuration opened from a file adds its errors to the journal at
            // construction.
            if (originFileName != null)
            {
                AddErrorsToJournal(null);
            }

            // Fetches specific process data objects by identifier from the definition repository.
            // They are looked up once, and the same instances are kept for the panel's lifetime.
            SdCardAvailableDataObject =
                RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_612_SDCard_Available));
            CommandSourceDataObject =
                RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ProcDataId.Process_Commandsource));
            ModulatingDutyDataObject =
                RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(DataObjectHelper.GetIdentifier(ProcDataId.ModulatingFlag));
            // Read once from the device info service and not updated afterwards.
            CanShowTorqueProfilesDialog = RenlanixDeviceInfoService.IsTorqueProfileRecordingSupported;
        }

        public ObservableCollection<SubMenu> SelectedSubMenus { get; set; } = new();

        /// <summary>
        /// Created on first access and cached in the field, so every binding shares one command
        /// instance.
        /// </summary>
        public RelayCommand ShowRotationalSpeedsDialogCmd =>
            _showRotationalSpeedsDialogCmd ??= _showRotationalSpeedsDialogCmd = new RelayCommand(async () =>
            {
                // Appending a suffix to the panel's Guid gives each panel its own key, so two
                // panels can each have their own speed profile window.
                var key = Guid + "RotationalSpeedProfilesWindow";

                // If this panel's window is already open, it is only brought to the front and no
                // second one is created.
                if (WindowHelper.BringToFrontIfOpen(key))
                {
                    return;
                }

                // The view model needs a successful Init before it is shown.
                var vm = new RotationalSpeedProfilesViewModel(RotationalSpeedProfilesService);

                // When Init reports false, an error message appears and no window opens.
                if (!await vm.Init())
                {
                    MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareDownloadViewModel_AnUnknownErrorOccurred);

                    return;
                }

                // The window is shown with the main view as its owner, registered under the key
                // checked above.
                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, new RotationalSpeedProfilesWindow(), vm, key);
            }, false);

        /// <summary>
        /// Same pattern as the speed profile window, with its own key suffix: the torque profile
        /// window of this panel (ShowTorqueProfiles), at most one per panel.
        /// </summary>
        public RelayCommand ShowTorqueProfilesCmd => _showTorqueProfilesCmd ??= _showTorqueProfilesCmd = new RelayCommand(ShowTorqueProfiles, false);

        /// <summary>
        /// The two true arguments fix both flags of ReadAllPRMandPZDandCHN, and token and ph pass
        /// through unchanged, null when omitted. The result is whatever that method returns.
        /// </summary>
        public async Task<bool> ReadAllPRMandPZD(CancellationToken? token = null, ProgressHandler ph = null)
        {
            return await ReadAllPRMandPZDandCHN(true, true, token, ph);
        }
    }
}
