/*
 * View model for one device's configuration document. It keeps a menu tree of folders, data
 * objects and commands, rooted at MenuRootFolder and shown through Menu. Choosing an item in that
 * tree drives the main detail sub-menu, the focus and expansion flags, and the data object
 * subscriptions. Progress and cancel state are held here for the busy display. Most commands are
 * get-only and assigned once, but the torque pivot point dialog and the ERP download and upload
 * commands are built lazily on first read. The ERP commands can only run while
 * InternetConnectionObserver reports the machine online.
 */
using Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Statistics.Events;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.ConsistencyCheck.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;
using Alrinia.FX.App.CDT2.Ui.ERP.Download;
using Alrinia.FX.App.CDT2.Ui.ERP.Upload;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Services;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.ViewModels;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Views;
using DevExpress.Xpf.Docking;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Xceed.Wpf.Toolkit;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public partial class DeviceConfigViewModel : DeviceDocumentPanelViewModel, ICancelableProgressBusy
    {
        private const string FileOpenSaveKey = "DeviceConfigOpenFile";
        private readonly RecentFilesService _recentFilesService;
        private readonly CDT2Settings _cdt2Settings;
        private readonly Dispatcher _dispatcher;
        private SearchWindow _searchWindow;
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Two pairs of total and current counters, one pair for process data and one for
        /// parameters, so each kind of progress can be tracked on its own.
        /// </summary>
        private int _totalProcDataProgress;
        private int _currentProcDataProgress;
        private int _totalParameterProgress;
        private int _currentParameterProgress;
        /// <summary>
        /// Process data objects this view model currently holds subscriptions for. It is readonly,
        /// so the list is only ever filled or emptied, never replaced.
        /// </summary>
        private readonly List<DataObjectRenlanix> _subscribedProcessData;

        /// <summary>
        /// Observable so bound views update when data objects are added to or removed from the
        /// changed set.
        /// </summary>
        public ObservableCollection<MenuItemDataObject> ChangedMenuItemDataObjects
        {
            get;
        }

        public MenuItemFolder MenuRootFolder
        {
            get;
        }

        /// <summary>
        /// Holds only the root folder. RulesDeactivated clears it and adds MenuRootFolder back so
        /// that bindings rebuild the whole tree.
        /// </summary>
        public ObservableCollection<MenuItemFolder> Menu
        {
            get;
        }

        public PhysicalDeviceViewModel PhysicalDeviceViewModel
        {
            get;
        }

        public IUserInfoManager UserInfoManager
        {
            get;
        }

        /// <summary>
        /// Flat list of every data object entry. SerialNumber and OrderNumber search it on each
        /// read.
        /// </summary>
        public List<MenuItemDataObject> AllDataObjectMenuItems
        {
            get;
        }

        public List<MenuItemFolder> AllFolderMenuItems
        {
            get;
        }

        public List<MenuItemCommand> AllCommandMenuItems
        {
            get;
        }

        public DeviceStatusViewModel DeviceStatusViewModel
        {
            get;
        }

        private string _instanceGuid;
        public string InstanceGuid
        {
            // Created on first read and kept after that, so every later read of this instance
            // returns the same GUID string.
            get { return _instanceGuid ?? (_instanceGuid = Guid.NewGuid().ToString()); }
        }

        public bool DeviceStatusOpened
        {
            get => GetProperty(() => DeviceStatusOpened);
            // Writes are ignored while DeviceStatusViewModel.IsBusy is set. In that case the
            // stored value and any change notification stay as they were.
            set
            {
                if (DeviceStatusViewModel.IsBusy)
                {
                    return;
                }

                SetProperty(() => DeviceStatusOpened, value);

                // Only opening starts initialization; setting false just stores the value.
                if (value)
                {
                    // Invoke runs the lambda on the current thread's dispatcher at Input priority.
                    // The lambda only starts InitAsync, and the returned task is not awaited, so
                    // the setter can return before initialization finishes.
                    Dispatcher.CurrentDispatcher.Invoke(() => DeviceStatusViewModel.InitAsync(), DispatcherPriority.Input);
                }
            }
        }

        public RenlanixService RenlanixService
        {
            get { return GetProperty(() => RenlanixService); }
            private set { SetProperty(() => RenlanixService, value); }
        }

        public RenlanixDeviceInfoService RenlanixDeviceInfoService
        {
            get { return GetProperty(() => RenlanixDeviceInfoService); }
            private set { SetProperty(() => RenlanixDeviceInfoService, value); }
        }

        public RotationalSpeedProfilesService RotationalSpeedProfilesService
        {
            get { return GetProperty(() => RotationalSpeedProfilesService); }
            private set { SetProperty(() => RotationalSpeedProfilesService, value); }
        }

        /// <summary>
        /// Looks up the serial number data object by its identifier with a linear search on every
        /// read. If no menu entry has that identifier, the result is null.
        /// </summary>
        public string SerialNumber => AllDataObjectMenuItems.FirstOrDefault(x => x.DataObject.ID == DataObjectHelper.GetIdentifier(ParameterId.ODA_SerialNumber))?.DataObject.ValueAbstract.DisplayValue;

        /// <summary>
        /// Same lookup as SerialNumber, but for the actuator order number identifier. It is also
        /// null when there is no match.
        /// </summary>
        public string OrderNumber => AllDataObjectMenuItems.FirstOrDefault(x => x.DataObject.ID == DataObjectHelper.GetIdentifier(ParameterId.ODA_actuatorOrderNumbers))?.DataObject.ValueAbstract.DisplayValue;

        public bool ShowStatusBar
        {
            get => GetProperty(() => ShowStatusBar);
            set => SetProperty(() => ShowStatusBar, value);
        }

        /// <summary>
        /// First sub-menu flagged as the main detail sub-menu, or null if none is open.
        /// </summary>
        private SubMenu MainSubMenu => SelectedSubMenus.FirstOrDefault(x => x.IsMainDetailSubMenu);

        public MenuItem SelectedMenuItem
        {
            get => GetProperty(() => SelectedMenuItem);
            set
            {
                // Selecting the current item again does nothing, so focus, expansion and
                // subscriptions are left untouched.
                if (value == SelectedMenuItem)
                {
                    return;
                }

                // For a folder, the main detail sub-menu is created at index 0 if it does not
                // exist yet. Otherwise the existing one is pointed at the folder and reactivated,
                // so there is never a second main sub-menu.
                if (value is MenuItemFolder activeFolder)
                {
                    if (MainSubMenu == null)
                    {
                        var subMenu = CreateSubMenu(activeFolder, true);
                        SelectedSubMenus.Insert(0, subMenu);
                    }
                    else
                    {
                        MainSubMenu.Parent = activeFolder;
                        MainSubMenu.Activate();
                    }
                }

                // This runs before SetProperty, while SelectedMenuItem still returns the old item,
                // so the focus flag is cleared on the item being left.
                if (SelectedMenuItem != null)
                {
                    SelectedMenuItem.IsFocused = false;
                }

                (value as MenuItemFolder)?.Expand();

                if (value != null)
                {
                    value.IsFocused = true;
                }

                // Subscriptions are updated only after the new value is stored, so
                // UpdateDataObjectSubscriptions sees the new selection.
                SetProperty(() => SelectedMenuItem, value);
                UpdateDataObjectSubscriptions(false);
            }
        }

        public bool ExtendedPrintPreview
        {
            get => GetProperty(() => ExtendedPrintPreview); 
            private set => SetProperty(() => ExtendedPrintPreview, value);
        }

        public MenuItem SelectedDetailMenuItem
        {
            get => GetProperty(() => SelectedDetailMenuItem);
            set => SetProperty(() => SelectedDetailMenuItem, value);
        }

        public bool WrapParameterDescription
        {
            get => GetProperty(() => WrapParameterDescription);
            set => SetProperty(() => WrapParameterDescription, value);
        }

        private bool _rulesDeactivated;
        public bool RulesDeactivated
        {
            get => _rulesDeactivated;
            // The same value returns early, so rules are never disabled or enabled twice in a row
            // and no duplicate statistics event is sent.
            set
            {
                if (value == _rulesDeactivated)
                {
                    return;
                }

                _rulesDeactivated = value;
                RaisePropertyChanged();

                // True disables the rules and false enables them again. Each switch sends a
                // DeactivateRulesEvent carrying the new state.
                if (_rulesDeactivated)
                {
                    DisableRules();
                    AlriniaStatisticsLogger.SendEvent(new DeactivateRulesEvent(true));
                }
                else
                {
                    EnableRules();
                    AlriniaStatisticsLogger.SendEvent(new DeactivateRulesEvent(false));
                }

                // Force a complete menu update
                Menu.Clear();
                Menu.Add(MenuRootFolder);
            }
        }

        private double _progress;
        public double Progress
        {
            get => _progress;
            set
            {
                // double.Epsilon is the smallest positive double, so only an exactly equal value
                // is skipped. For example, 0.5 followed by 0.5 raises nothing, while 0.5 followed
                // by 0.5000001 notifies.
                if (Math.Abs(value - _progress) < double.Epsilon)
                {
                    return;
                }

                _progress = value;
                RaisePropertyChanged();
            }
        }

        private bool _isIndeterminate;
        public bool IsIndeterminate
        {
            get => _isIndeterminate;
            set
            {
                if (value == _isIndeterminate)
                {
                    return;
                }

                _isIndeterminate = value;
                RaisePropertyChanged();
            }
        }

        public bool IsMaintenanceSupported
        {
            get => GetProperty(() => IsMaintenanceSupported);
            set => SetProperty(() => IsMaintenanceSupported, value);
        }

        /// <summary>
        /// Text for each read and write command, one property per command. Each raises change
        /// notification through SetProperty.
        /// </summary>
        public string ReadAllCanExecuteHelpText
        {
            get => GetProperty(() => ReadAllCanExecuteHelpText);
            set => SetProperty(() => ReadAllCanExecuteHelpText, value);
        }
        public string ReadCanExecuteHelpText
        {
            get => GetProperty(() => ReadCanExecuteHelpText);
            set => SetProperty(() => ReadCanExecuteHelpText, value);
        }

        public string WriteCanExecuteHelpText
        {
            get => GetProperty(() => WriteCanExecuteHelpText);
            set => SetProperty(() => WriteCanExecuteHelpText, value);
        }
        public string WriteAllChangedCanExecuteHelpText
        {
            get => GetProperty(() => WriteAllChangedCanExecuteHelpText);
            set => SetProperty(() => WriteAllChangedCanExecuteHelpText, value);
        }
        public string WriteBranchCanExecuteHelpText
        {
            get => GetProperty(() => WriteBranchCanExecuteHelpText);
            set => SetProperty(() => WriteBranchCanExecuteHelpText, value);
        }
        public string WriteChangedBranchCanExecuteHelpText
        {
            get => GetProperty(() => WriteChangedBranchCanExecuteHelpText);
            set => SetProperty(() => WriteChangedBranchCanExecuteHelpText, value);
        }

        private bool _allParametersRead;
        public bool AllParametersRead
        {
            get => _allParametersRead;
            // No change notification is raised here. Every write of true reruns CheckAllFullfilled
            // if a consistency check view model exists, even when the value was already true.
            private set
            {
                _allParametersRead = value;
                if (value)
                {
                    ConsistencyCheckViewModel?.CheckAllFullfilled();
                }
            }
        }

        /// <summary>
        /// May be null. AllParametersRead guards the call with the null-conditional operator.
        /// </summary>
        public ConsistencyCheckViewModel ConsistencyCheckViewModel { get; private set; }

        public bool HideProgress
        {
            get => GetProperty(() => HideProgress);
            set => SetProperty(() => HideProgress, value);
        }

        public bool ShowCancelButton
        {
            get => GetProperty(() => ShowCancelButton);
            set => SetProperty(() => ShowCancelButton, value);
        }

        public string CancelButtonTitle
        {
            get => GetProperty(() => CancelButtonTitle);
            set => SetProperty(() => CancelButtonTitle, value);
        }

        /// <summary>
        /// Get-only, so the command instance is fixed for the lifetime of the view model.
        /// </summary>
        public ICommand CancelButtonCommand { get; }

        /// <summary>
        /// Only this class can change it, and bound controls are notified through SetProperty.
        /// </summary>
        public bool CanExecuteCancel
        {
            get => GetProperty(() => CanExecuteCancel);
            private set => SetProperty(() => CanExecuteCancel, value);
        }

        /// <summary>
        /// The command properties below are get-only and never replaced. The torque pivot point and
        /// ERP commands further down are the exceptions and are created lazily.
        /// </summary>
        public RelayCommand WriteParameterCmd
        {
            get;
        }

        public RelayCommand<MenuItemDataObject> WriteParameterCommand
        {
            get;
        }

        public RelayCommand<MenuItemDataObject> EnterUnlockCodeCommand
        {
            get;
        }

        public RelayCommand<MenuItem> ResetToDefaultValueCommand
        {
            get;
        }

        public RelayCommand WriteAllChangedParameterCmd
        {
            get;
        }

        public RelayCommand ReadParameterCmd
        {
            get;
        }

        public RelayCommand<MenuItemDataObject> ReadParameterCommand
        {
            get;
        }

        public RelayCommand ReadAllParameterCmd
        {
            get;
        }

        public RelayCommand ShowSearchWindowCommand
        {
            get;
        }

        public RelayCommand<MenuItem> ExpandBranchCommand
        {
            get;
        }

        public RelayCommand<MenuItem> CollapseBranchCommand
        {
            get;
        }

        public RelayCommand<MenuItem> SelectParametersInBranchCommand
        {
            get;
        }

        public RelayCommand<MenuItem> UnselectParametersInBranchCommand
        {
            get;
        }

        public RelayCommand<MenuItem> ReadBranchCommand
        {
            get;
        }

        public RelayCommand<MenuItem> WriteBranchCommand
        {
            get;
        }

        public RelayCommand<MenuItem> WriteChangedBranchCommand
        {
            get;
        }

        public RelayCommand<MenuItem> OpenSubMenuCommand
        {
            get;
        }

        public RelayCommand<MenuItemCommandParameter> ExecuteCommandoCommand
        {
            get;
        }

        public RelayCommand OpenMaintenanceInfoCommand
        {
            get;
        }

        public RelayCommand OpenDataObjectMonitorCommand
        {
            get;
        }

        public RelayCommand OpenDeviceInterfaceInfoCenterCommand
        {
            get;
        }

        public RelayCommand SaveAsCmd
        {
            get;
        }

        public RelayCommand SaveSelectionAsCmd
        {
            get;
        }

        public RelayCommand GeneratePdfCommand
        {
            get;
        }

        public RelayCommand OpenConfigFileCommand
        {
            get;
        }

        public RelayCommand ShowConsistencyCheckCmd
        {
            get;
        }

        public RelayCommand ShowPrintPreviewCommand
        {
            get;
        }

        public RelayCommand ShowExtendedPrintPreviewCommand
        {
            get;
        }

        public RelayCommand OpenDatasetDiffCommand
        {
            get;
        }

        public RelayCommand OpenSpecialMotorsOverviewCommand
        {
            get;
        }

        public RelayCommand OpenTrippingTorqueDialogCmd
        {
            get;
        }

        private RelayCommand _showTorquePivotPointsDialogCmd;
        public RelayCommand ShowTorquePivotPointsDialogCmd
        {
            get
            {
                // Created on first read and cached. The trailing false is the MvvmLight
                // keepTargetAlive argument.
                return _showTorquePivotPointsDialogCmd ?? (_showTorquePivotPointsDialogCmd = _showTorquePivotPointsDialogCmd = new RelayCommand(() =>
                {
                    // The id combines the base Guid with a fixed suffix, which allows one pivot
                    // point window per document.
                    var windowId = Guid + "TorquePivotPointsWindow";

                    // If that window is already open, it is only brought to the front and the
                    // device status panel is not toggled.
                    if (WindowHelper.BringToFrontIfOpen(windowId))
                    {
                        return;
                    }

                    var window = new TorquePivotPointsWindow();

                    // Owned by the main view and given its own view model, built from the current
                    // Renlanix service and the definition service.
                    WindowHelper.ShowWindow(
                       ViewModelLocator.Instance.MainView,
                       window,
                       new TorquePivotPointsViewModel(RenlanixService, RenlanixDeviceInfoService.DefinitionService),
                       windowId);

                    // After opening the window, the device status panel is toggled: it is hidden
                    // if it was open and shown if it was closed.
                    if (DeviceStatusOpened)
                    {
                        ShowHideDeviceStatusAsync(false);
                    }
                    else
                    {
                        ShowHideDeviceStatusAsync(true);
                    }
                        
                }, false));
            }
        }

        private RelayCommand _loadParameterConfigFromServerCmd;
        public RelayCommand LoadParameterConfigFromServerCmd
        {
            get
            {
                // Executable only while online. The ERP download is for configuration parameters
                // of the current serial number.
                return _loadParameterConfigFromServerCmd ?? (_loadParameterConfigFromServerCmd = new RelayCommand(() =>
                {
                    var erpDownloadViewModel = new ERPDownloadViewModel(ERPValueType.ConfigParameter, SerialNumber, false);
                    // Closing or cancelling the modal download window stops here without loading
                    // anything.
                    if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ERPDownloadWindow(), erpDownloadViewModel))
                    {
                        return;
                    }

                    // A dataset for a different product type needs confirmation. The placeholders
                    // in the warning text are replaced with the display names of the current and
                    // the downloaded product types.
                    if (erpDownloadViewModel.SelectedUserDataset.GetProductType() != ProductType)
                    {
                        if (MessageBoxEx.Show(Application.Current.MainWindow,
                                SoftwareTexts.T_DeviceConfig_ErpConfigurationWithDifferentProductType.Replace("$CURRENT_CONFIGURATION$", ProductType.GetDisplayName())
                                                                                                    .Replace("$ERP_CONFIGURATION$", erpDownloadViewModel.SelectedUserDataset.GetProductType().GetDisplayName()),
                                SoftwareTexts.T_Warning, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel) != MessageBoxResult.OK)
                        {
                            // Anything but OK, including closing the box, clears IsBusy and leaves
                            // the current data untouched.
                            IsBusy = false;
                            return;
                        }
                    }

                    // The flag is false during the load. Setting it back to true afterwards reruns
                    // the consistency check through the AllParametersRead setter.
                    AllParametersRead = false;
                    LoadDataSetAndLogToJournal(erpDownloadViewModel.SelectedUserDataset, true);
                    AllParametersRead = true;

                }, () => InternetConnectionObserver.Instance.IsOnline, false));
            }
        }

        private RelayCommand _loadParameterConfigToServerCmd;
        public RelayCommand LoadParameterConfigToServerCmd
        {
            get
            {
                // Created on first read and executable only while online.
                return _loadParameterConfigToServerCmd ?? (_loadParameterConfigToServerCmd = new RelayCommand(() =>
                {
                    // The upload snapshot takes every Renlanix data object from the repository, not
                    // just the changed or selected ones, and is stamped with UTC time.
                    var eRPUploadViewModel = new ERPUploadViewModel(CreateUserDataset(RenlanixDeviceInfoService, RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix().ToList(), DateTime.UtcNow, DefaultSnapshotDescription));
                    
                    // The dialog result is not used; any upload happens inside the upload view
                    // model.
                    WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ERPUploadWindow(), eRPUploadViewModel);

                }, () => InternetConnectionObserver.Instance.IsOnline, false));
            }
        }

        /// <summary>
        /// Backing fields for the rotational speed and torque profile commands, which stay null
        /// until assigned.
        /// </summary>
        private RelayCommand _showRotationalSpeedsDialogCmd;

        private RelayCommand _showTorqueProfilesCmd;

        /// <summary>
        /// Bindable switches, raised through SetProperty, for whether the rotational speed and
        /// torque profile dialogs may be opened.
        /// </summary>
        public bool CanShowRotationalSpeedsDialog
        {
            get => GetProperty(() => CanShowRotationalSpeedsDialog);
            set => SetProperty(() => CanShowRotationalSpeedsDialog, value);
        }

        public bool CanShowTorqueProfilesDialog
        {
            get => GetProperty(() => CanShowTorqueProfilesDialog);
            set => SetProperty(() => CanShowTorqueProfilesDialog, value);
        }

        /// <summary>
        /// Read through RenlanixDeviceInfoService.ProductVariant on every access, so it follows the
        /// current product variant.
        /// </summary>
        public ProductType ProductType => RenlanixDeviceInfoService.ProductVariant.ProductType;

        /// <summary>
        /// Get-only, so these data object references are fixed once the instance is constructed.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> SdCardAvailableDataObject { get; }
        public DataObjectRenlanix<DataObjectValueEnum> CommandSourceDataObject { get; }

        public DataObjectRenlanix<DataObjectValueBool> ModulatingDutyDataObject { get; }
        /// <summary>
        /// Get-only display name, fixed for the lifetime of the instance.
        /// </summary>
        public string DeviceDisplayName { get; }
    }
}
