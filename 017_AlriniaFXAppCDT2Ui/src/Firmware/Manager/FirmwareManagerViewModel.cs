/*
 * Drives a window that lists the local firmware versions of one product variant, lets the user
 * pick a version and the files in it, and updates the firmware of connected devices. Without a
 * connected device the window only manages local files; with one, the variant comes from the
 * device's data definition and the save button is hidden. The download service fills its own item
 * collection, and a CollectionChanged handler copies the items of the current variant into
 * AllLocalFirmwareVersionItems and may choose the selected version. Choosing a version starts
 * UpdateSelections, which stores per-device file lists in _deviceSelectedFwInfosDict; switching
 * devices saves and restores the file checkboxes through that dictionary. StartFirmwareUpdate
 * finds or unzips the version folder, checks each eligible device, updates it, logs statistics and
 * closes the window unless an update failed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using GongSolutions.Wpf.DragDrop;
using MoreLinq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.General.Firmware;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using Alrinia.FX.App.CDT2.Ui.Firmware.Download;
using Alrinia.FX.App.CDT2.Ui.Firmware.Save;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Manager
{
    /// <summary>
    /// ViewModel for the FirmwareManagerViewModel
    /// </summary>
    public class FirmwareManagerViewModel : BaseWindowViewModel
    {
        #region Properties
        /// <summary>
        /// ViewModel property: Title
        /// </summary>
        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        #region ProductVariant

        /// <summary>
        /// Maps each device to the files chosen for it. Each version change clears it, and
        /// UpdateSelections and OnViewLoaded fill it. SetSelectedFilesToDictionary copies the
        /// checkboxes into it and SelectFilesFromDictionary copies it back. The lists hold the
        /// selected version's own FirmwareFilesFileInfo objects, so they only make sense for that
        /// version.
        /// </summary>
        private readonly Dictionary<PhysicalDeviceViewModel, List<FirmwareFilesFileInfo>> _deviceSelectedFwInfosDict = 
            new Dictionary<PhysicalDeviceViewModel, List<FirmwareFilesFileInfo>>();
        /// <summary>
        /// Belongs to the latest UpdateSelections run. Each version change cancels and replaces it,
        /// so an older run that resumes after its await stops before writing results for a version
        /// that is no longer selected.
        /// </summary>
        private CancellationTokenSource _updateSelectionsCts;
        /// <summary>
        /// One instance is passed to the compatibility editor, the save dialog and every
        /// UpdateIsUpdatePossible call. Its IsLoadedFromUserFile state is therefore the same one
        /// that CheckIsUpdatePossible reports.
        /// </summary>
        private readonly FirmwareCompatibilityFileService _compatibilityFileService = new FirmwareCompatibilityFileService();
        private string _title;
        /// This is set when Update is cancelled, so we can force stop and close the window.
        private bool _cancelRequested = false;
        /// <summary>
        /// Guard between AllSelectedChanged and RecheckAllSelected. Each of them changes the value
        /// that triggers the other, so without the guard they would call each other in turn.
        /// </summary>
        private bool _allSelectedChanging;
        /// <summary>
        /// Keeps the last non-null selection even after the selection is cleared. A reload started
        /// with onlyValid false uses it to reselect the version with the same FirmwareVersionName.
        /// </summary>
        private VersionInfoItemBase _lastSelectedFirmwareVersionItem;
        /// <summary>
        /// Set from UpdateLocalFirmwareList as the inverse of onlyValid, and kept until the next
        /// call. It tells the CollectionChanged handler whether to reselect the previous version by
        /// name or only to fill an empty selection.
        /// </summary>
        private bool _blockSelectedVersionUpdate;
        private ProductVariant _productVariant;
        private RenlanixFirmwareDownloadService _currentRenlanixFirmwareDownloadService;
        private bool _isConnectedMode;
        private bool _isUpdateInProgress;
        private bool _compatibilityCheckIsLoadedFromFile;
        private VersionInfoItemBase _selectedFirmwareVersionItem;
        private PhysicalDeviceViewModel _selectedDeviceViewModel;
        private bool? _allSelected;
        private bool _updateBootloaderChecked;
        private bool _localVersionsLoading;
        private bool _canStartFirmwareUpdate;
        private bool _resetDeviceAfterDownloadChecked;
        private bool _resetAfterUpdateCheckBoxIsEnabled;

        public ProductVariant ProductVariant
        {
            get => _productVariant;
            set
            {
                // Returns early for an equal variant, so the download service is not rebuilt and
                // the list is not reloaded.
                if (value == _productVariant)
                {
                    return;
                }

                Set(ref _productVariant, value);
                // With a null variant the list is cleared and the current download service is left
                // as it is.
                if (_productVariant == null)
                {
                    AllLocalFirmwareVersionItems.Clear();
                    return;
                }
                
                // Each new variant gets its own download service. The private setter moves the
                // CollectionChanged subscription to it. The reload is not awaited, so its items
                // arrive later through AllLocalFirmwareVersionItemsOnCollectionChanged.
                CurrentRenlanixFirmwareDownloadService = new RenlanixFirmwareDownloadService(_productVariant, SpecialFolders.AppDocumentsPathFirmware, View);
                UpdateLocalFirmwareList(true);
                
            }
        }

        /// <summary>
        /// Sets the CurrentRenlanixFirmwareDownloadService and also handles the OnCollectionChanged
        /// </summary>
        private RenlanixFirmwareDownloadService CurrentRenlanixFirmwareDownloadService
        {
            get => _currentRenlanixFirmwareDownloadService;

            set
            {
                // Unsubscribes from the previous service first, so that its later collection
                // changes no longer add items to or remove items from this list.
                if (_currentRenlanixFirmwareDownloadService != null)
                {
                    _currentRenlanixFirmwareDownloadService.AllLocalFirmwareVersionItems.CollectionChanged -= AllLocalFirmwareVersionItemsOnCollectionChanged;
                }

                _currentRenlanixFirmwareDownloadService = value;

                if (value != null)
                {
                    _currentRenlanixFirmwareDownloadService.AllLocalFirmwareVersionItems.CollectionChanged += AllLocalFirmwareVersionItemsOnCollectionChanged;
                }
            }
        }

        /// <summary>
        /// ViewModel property: IsConnectedMode
        /// </summary>
        public bool IsConnectedMode
        {
            get => _isConnectedMode;
            set => Set(ref _isConnectedMode, value);
        }

        /// <summary>
        /// ViewModel property: IsUpdateInProgress
        /// </summary>
        public bool IsUpdateInProgress
        {
            get => _isUpdateInProgress;
            set
            {
                // Every change recomputes whether an update can start and whether the reset
                // checkbox is enabled. While an update runs, both come out false.
                Set(ref _isUpdateInProgress, value);
                SetCanStartFirmwareupdate();
                SetResetAfterUpdateCheckBoxIsEnabled();
            }
        }

        /// <summary>
        /// ViewModel property: CompatibilityCheckIsLoadedFromFile
        /// </summary>
        public bool CompatibilityCheckIsLoadedFromFile
        {
            get => _compatibilityCheckIsLoadedFromFile;
            set => Set(ref _compatibilityCheckIsLoadedFromFile, value);
        }

        #endregion


        /// <summary>
        /// ViewModel property: SelectedFirmwareVersionItem
        /// </summary>
        public VersionInfoItemBase SelectedFirmwareVersionItem
        {
            get => _selectedFirmwareVersionItem;
            set
            {
                // Reference check. Selecting the same item again does not restart the file
                // selection or the compatibility checks.
                if (value == SelectedFirmwareVersionItem)
                {
                    return;
                }

                // Cleared on every change. CheckIsUpdatePossible sets it again from the shared
                // compatibility service once the new version is checked.
                CompatibilityCheckIsLoadedFromFile = false;

                // remove the eventHandler for the old files
                if (SelectedFirmwareVersionItem != null)
                {
                    // Unsubscribes from the outgoing version's files, so their IsSelected changes
                    // no longer drive RecheckAllSelected.
                    foreach(var f in SelectedFirmwareVersionItem.FirmwareFilesFileInfos)
                        f.PropertyChanged -= FirmwareFilesFileInfo_OnPropertyChanged;
                }

                Set(ref _selectedFirmwareVersionItem, value);

                if (value != null)
                {
                    // A null value does not overwrite the remembered item, so the name stays
                    // available for reselection after a reload.
                    _lastSelectedFirmwareVersionItem = value;
                }

                // Cleared because every stored list refers to file objects of the previous
                // version.
                _deviceSelectedFwInfosDict.Clear();

                if (SelectedFirmwareVersionItem == null)
                {
                    return;
                }

                // Sorts the files before the handlers are attached and before UpdateSelections
                // reads them.
                SelectedFirmwareVersionItem.OrderFirmwareFiles();

                // add the eventHandler for the new files
                foreach (var f in SelectedFirmwareVersionItem.FirmwareFilesFileInfos)
                    f.PropertyChanged += FirmwareFilesFileInfo_OnPropertyChanged;

                // Cancels any run still waiting on GetRelevantFiles before a new token is made for
                // this version.
                _updateSelectionsCts?.Cancel();
                _updateSelectionsCts?.Dispose();
                _updateSelectionsCts = new CancellationTokenSource();

                // Not awaited. UpdateSelections runs up to its first await here, and the rest
                // continues later on the UI context.
                UpdateSelections(value, _updateSelectionsCts.Token);
            }
        }


        /// <summary>
        /// ViewModel property: SelectedDeviceViewModel
        /// </summary>
        public PhysicalDeviceViewModel SelectedDeviceViewModel
        {
            get => _selectedDeviceViewModel;
            set
            {
                if (value == SelectedDeviceViewModel)
                {
                    return;
                }

                // The order is required. The checkboxes are stored for the outgoing device before
                // Set changes SelectedDeviceViewModel, and then the incoming device's stored files
                // are applied.
                SetSelectedFilesToDictionary();

                Set(ref _selectedDeviceViewModel, value);

                SelectFilesFromDictionary();
            }
        }

        /// <summary>
        /// ViewModel property: AllSelected
        /// </summary>
        public bool? AllSelected
        {
            get => _allSelected;

            set
            {
                // There is no equality check, so every assignment runs AllSelectedChanged and
                // raises PropertyChanged. When RecheckAllSelected assigns the value, the guard
                // makes AllSelectedChanged return at once.
                _allSelected = value;
                AllSelectedChanged();
                RaisePropertyChanged();
            }
        }

        public bool UpdateBootloaderChecked
        {
            get => _updateBootloaderChecked;
            set => Set(ref _updateBootloaderChecked, value);
        }

        public ObservableCollection<PhysicalDeviceViewModel> CurrentConnectedDeviceViewModels { get; }

        public ObservableCollection<VersionInfoItemBase> AllLocalFirmwareVersionItems { get; }

        public ObservableCollectionEx<ValueDisplayItem<ProductVariant>> AllDeviceIdentTypes { get; }

        public bool LocalVersionsLoading
        {
            get => _localVersionsLoading;
            set => Set(ref _localVersionsLoading, value);
        }

        public string NoLocalVersionsAvailableText
        {
            get
            {
                // Without the CanFirmwareDownload permission a different text is used, and only
                // the folder-button placeholder is replaced in it.
                if (!ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanFirmwareDownload)
                {
                    return SoftwareTexts.T_FirmwareManagerWindow_NoVersionsAvailableTextWithoutRights
                        .Replace("$FOLDER_BUTTON$", SoftwareTexts.T_FirmwareManagerWindow_Folder);
                }

                return SoftwareTexts.T_FirmwareManagerWindow_NoVersionsAvailableText
                    .Replace("$DOWNLOAD_BUTTON$", SoftwareTexts.T_Ribbon_Download)
                    .Replace("$FOLDER_BUTTON$", SoftwareTexts.T_FirmwareManagerWindow_Folder);
            }
        }


        /// <summary>
        /// ViewModel property:  CanStartFirmwareUpdate
        /// </summary>
        public bool CanStartFirmwareUpdate
        {
            get => _canStartFirmwareUpdate;

            set => Set(ref _canStartFirmwareUpdate, value);
        }

        /// <summary>
        /// ViewModel property: ResetDeviceAfterDownloadChecked
        /// </summary>
        public bool ResetDeviceAfterDownloadChecked
        {
            get => _resetDeviceAfterDownloadChecked;

            set => Set(ref _resetDeviceAfterDownloadChecked, value);
        }

        /// <summary>
        /// ViewModel property: ResetAfterUpdateCheckBoxIsEnabled
        /// </summary>
        public bool ResetAfterUpdateCheckBoxIsEnabled
        {
            get => _resetAfterUpdateCheckBoxIsEnabled;

            set => Set(ref _resetAfterUpdateCheckBoxIsEnabled, value);
        }

        private bool _showSaveButton;
        public bool ShowSaveButton
        {
            get => _showSaveButton;
            set => Set(ref _showSaveButton, value);
        }

        #endregion

        #region Commands
        private RelayCommand _openFirmwareDownloadDialogCmd;
        /// <summary>
        /// Commands are built on first access. Their CanExecute is evaluated again when
        /// CommandManager.InvalidateRequerySuggested runs, which several methods below call.
        /// </summary>
        public RelayCommand OpenFirmwareDownloadDialogCmd => _openFirmwareDownloadDialogCmd ?? (_openFirmwareDownloadDialogCmd = new RelayCommand(OpenFirmwareDownloadDialog, () => ProductVariant != null));

        private RelayCommand _saveFirmwareCmd;
        public RelayCommand SaveFirmwareCmd => _saveFirmwareCmd ?? (_saveFirmwareCmd = new RelayCommand(SaveFirmware, () => ProductVariant != null));
        
        private RelayCommand _startFirmwareUpdateCmd;
        /// <summary>
        /// Enabled only through CanStartFirmwareUpdate, which SetCanStartFirmwareupdate keeps
        /// current.
        /// </summary>
        public RelayCommand StartFirmwareUpdateCmd => _startFirmwareUpdateCmd ?? (_startFirmwareUpdateCmd = new RelayCommand(StartFirmwareUpdate, () => CanStartFirmwareUpdate));

        private RelayCommand _selectLocalUpdateFolderCmd;
        public RelayCommand SelectLocalUpdateFolderCmd => _selectLocalUpdateFolderCmd ?? (_selectLocalUpdateFolderCmd = new RelayCommand(SelectVersionFromFolder, () => ProductVariant != null));

        private RelayCommand _showCompatibilityEditorCmd;
        /// <summary>
        /// At most one editor window exists per window key. If one is already open it is brought to
        /// the front. When the window closes, CheckIsUpdatePossible runs again so that edited
        /// compatibility rules reach the devices.
        /// </summary>
        public RelayCommand ShowCompatibilityEditorCmd => _showCompatibilityEditorCmd ?? (_showCompatibilityEditorCmd = _showCompatibilityEditorCmd = new RelayCommand(async () =>
        {
            var windowKey = "FirmwareCompEditor";
            var result = WindowHelper.BringToFrontIfOpen(windowKey);

            if (result)
                return;

            var vm = new FirmwareCompatibilityEditorWindowViewModel(ProductVariant, _compatibilityFileService);
            WindowHelper.ShowWindow(View, new FirmwareCompatibilityEditorWindow(), vm, windowKey, () =>
            {
                CheckIsUpdatePossible(SelectedFirmwareVersionItem);
            });
        }, () => ProductVariant != null));
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FirmwareManagerViewModel class.
        /// FirmwareManager can be opened without a connected device (to change the local files)
        /// It can also be opened with a connected device (then nothing can be changed)
        /// </summary>
        public FirmwareManagerViewModel(PhysicalDeviceViewModel connectedDevice)
        {
            // Takes the variant list from the factory, passing the release flag. First throws if
            // the list is empty, so the factory must return at least one entry.
            AllDeviceIdentTypes = new ObservableCollectionEx<ValueDisplayItem<ProductVariant>>(ProductVariantsFactory.CreateRenlanixVariants(ApplicationInfo.IsReleaseVersion));
            // The field is assigned instead of the property, so no download service is created and
            // no list is loaded here. OnViewLoaded does both once View exists.
            _productVariant = AllDeviceIdentTypes.First().Value;
            AllLocalFirmwareVersionItems = new ObservableCollection<VersionInfoItemBase>();

            CurrentConnectedDeviceViewModels = new ObservableCollection<PhysicalDeviceViewModel>();
            // Without a device the window runs in managing mode: the save button is shown and the
            // bootloader and reset options keep their false defaults.
            if (connectedDevice == null)
            {
                IsConnectedMode = false;
                ShowSaveButton = true;
                Title = SoftwareTexts.T_Ribbon_FirmwareManager;
                return;
            }
            ShowSaveButton = false;
            Title = SoftwareTexts.T_Ribbon_FirmwareUpdate;
            CurrentConnectedDeviceViewModels.Add(connectedDevice);
            // The device starts out selected. Any property change on it recomputes
            // CanStartFirmwareUpdate, and the handler is removed again in OnViewClosed.
            connectedDevice.IsSelected = true;
            connectedDevice.PropertyChanged += Device_OnPropertyChanged;


            // Only the first connected device sets the variant; the constructor adds exactly one
            // device. Its entry is the one of its product and variant, else the product's entry
            // with the lowest variant (only an AC2 carries a variant number, that of its product model).
            var connectedDatadef = CurrentConnectedDeviceViewModels.First().RenlanixDeviceInfoService.DefinitionService;

            // Assigned to the field, bypassing the setter. A null result makes OnViewLoaded skip
            // building the service.
            _productVariant = AllDeviceIdentTypes.GetProductVariant(connectedDatadef.ProductVariant.ProductType, connectedDatadef.ProductVariant.Variant);
            
            IsConnectedMode = true;
            // In connected mode the bootloader update and the reset after download start out
            // checked.
            UpdateBootloaderChecked = true;
            ResetDeviceAfterDownloadChecked = true;
            // Needs the device added above, because the enabled state reads the first device's
            // service.
            SetResetAfterUpdateCheckBoxIsEnabled();
        }
        #endregion

        #region Overrides
        /// Is called, when the window is closed
        protected override void CloseCancel()
        {
            // Asks only while an update is running. Answering No returns and keeps the window and
            // the update going.
            if (IsUpdateInProgress &&
                MessageBoxEx.Show(View, SoftwareTexts.T_FirmwareManagerViewModel_DoYouWantToCancleUpdate, SoftwareTexts.T_FirmwareManagerViewModel_CancleUpdate, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
            {
                return;
            }

            // Cancels communication on every device before setting the flag. OnViewLoaded and
            // StartFirmwareUpdate check the flag after their awaits and stop.
            CurrentConnectedDeviceViewModels.ForEach(x =>
            {
                x.CancelCommunication();
            });
            _cancelRequested = true;

            // Clearing the selection unsubscribes the file handlers and empties the dictionary.
            // _lastSelectedFirmwareVersionItem keeps its value.
            SelectedFirmwareVersionItem = null;
            base.CloseCancel();
        }

        /// <summary>
        /// Async void, run when the view has loaded. The download service is created here because
        /// it needs View.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            // Null when the connected device's product is not in AllDeviceIdentTypes; then no
            // service is created and the list stays empty.
            if (_productVariant == null)
            {
                return;
            }

            CurrentRenlanixFirmwareDownloadService = new RenlanixFirmwareDownloadService(_productVariant, SpecialFolders.AppDocumentsPathFirmware, View);
            // Renames the folders before the list is verified, so the reload sees the renamed
            // folders.
            CurrentRenlanixFirmwareDownloadService.RenameFromPNumberFoldersToNewFirmwareFolders();
            UpdateLocalFirmwareList(true);

            if (!CurrentConnectedDeviceViewModels.Any())
            {
                return;
            }

            // Every device is marked busy before the loop, which then handles one device after
            // another.
            CurrentConnectedDeviceViewModels.ForEach(x =>
            {
                x.IsBusy = true;
                x.IsIndeterminate = true;
                x.BusyMessage = string.Empty;
                x.ResetCancelToken();
            });

            foreach (var deviceViewModel in CurrentConnectedDeviceViewModels)
            {
                // Reads the device's current files. After this await the window may already have
                // been cancelled, so the flag is checked before anything is selected.
                await deviceViewModel.UpdateFirmwareFilesFileInfosAsync();

                if (_cancelRequested)
                {
                    deviceViewModel.RenlanixService?.Cancel();
                }
                else
                {
                    deviceViewModel.IsSelected = true;
                    CommandManager.InvalidateRequerySuggested();

                    // The list-loading handler may already have chosen a version by now. If so,
                    // the relevant files are computed here, and an existing dictionary list is
                    // refilled in place so that its instance stays the same.
                    if (SelectedFirmwareVersionItem != null)
                    {
                        List<FirmwareFilesFileInfo> relevantFiles = await GetRelevantFiles(deviceViewModel);

                        if (_deviceSelectedFwInfosDict.TryGetValue(deviceViewModel, out List<FirmwareFilesFileInfo> deviceFiles))
                        {
                            deviceFiles.Clear();
                            deviceFiles.AddRange(relevantFiles);
                        }
                        else
                        {
                            _deviceSelectedFwInfosDict.Add(deviceViewModel, relevantFiles);
                        }
                    }
                }
            }

            // Used for fill the LocalFilesView
            SelectedDeviceViewModel = CurrentConnectedDeviceViewModels.First();

            // Recomputed after all devices have been read and selected.
            SetCanStartFirmwareupdate();
        }

        protected override void OnViewClosed()
        {
            // Removes the handler added in the constructor, so the closed window no longer reacts
            // to the device.
            CurrentConnectedDeviceViewModels.ForEach(x =>
            {
                x.PropertyChanged -= Device_OnPropertyChanged;
            });
        }
        #endregion

        #region private methods

        /// <summary>
        /// SetResetAfterUpdateCheckBoxIsEnabled
        /// </summary>
        private void SetResetAfterUpdateCheckBoxIsEnabled()
        {
            // Enabled only when no update is running and the first device's service reports
            // IsNoFirmwareResetAfterCopyDownload. A missing device or service makes the chain
            // null, and the result is false.
            ResetAfterUpdateCheckBoxIsEnabled = !IsUpdateInProgress && (CurrentConnectedDeviceViewModels?.FirstOrDefault()?.RenlanixService?.IsNoFirmwareResetAfterCopyDownload ?? false);
        }

        /// <summary>
        /// Fills the IsUpdatePossible(device properties) of the connected devices
        /// </summary>
        private void CheckIsUpdatePossible(VersionInfoItemBase value)
        {
            // Does nothing without a version. Without devices there is nothing to check.
            if (value == null)
            {
                return;
            }

            if (CurrentConnectedDeviceViewModels.Any())
            {
                // ForEach with an async lambda does not await the calls. Each device's check
                // starts, and this method returns before the checks finish.
                CurrentConnectedDeviceViewModels.ForEach(async (deviceViewModel) =>
                {
                    // Copies the service's flag on each device iteration, so the value shown is
                    // the service's state at the last call.
                    CompatibilityCheckIsLoadedFromFile = _compatibilityFileService.IsLoadedFromUserFile;
                    await deviceViewModel.UpdateIsUpdatePossible(value.EmbeddedVersion, _compatibilityFileService);
                });
            }
        }

        /// <summary>
        /// Checks or unchecks all firmware files depending on the AllSelected flag.
        /// </summary>
        private void AllSelectedChanged()
        {
            // Skipped while the guard is set or when no version is selected, because there are no
            // files to change.
            if (_allSelectedChanging || SelectedFirmwareVersionItem == null)
            {
                return;
            }

            try
            {
                _allSelectedChanging = true;

                // An indeterminate value leaves the files unchanged. The finally block still
                // clears the guard.
                if (!AllSelected.HasValue)
                {
                    return;
                }

                foreach (var firmwareFileInfo in SelectedFirmwareVersionItem.FirmwareFilesFileInfos)
                {
                    // True restores each file's default state instead of checking everything. For
                    // example, with three files of which one defaults to false, two end up
                    // checked. RecheckAllSelected is held off by the guard, so AllSelected stays
                    // true.
                    firmwareFileInfo.IsSelected = AllSelected.Value && firmwareFileInfo.GetDefaultSelectedState();
                }
            }
            finally
            {
                _allSelectedChanging = false;
            }
        }

        /// <summary>
        /// Updates the AllSelected flag depending on the currently selected firmware files.
        /// </summary>
        private void RecheckAllSelected()
        {
            // Also skipped when AllSelectedChanged itself is changing the files, so that the loop
            // there does not reset AllSelected for each file.
            if (_allSelectedChanging || SelectedFirmwareVersionItem == null)
            {
                return;
            }

            try
            {
                _allSelectedChanging = true;

                // Check if all are selected (all relevant files selected)
                if (SelectedFirmwareVersionItem.FirmwareFilesFileInfos.All(e => e.IsSelected))
                {
                    // All is true for an empty sequence, so a version without files reports all
                    // selected.
                    AllSelected = true;
                    return;
                }

                // Check if all are unselected
                if (SelectedFirmwareVersionItem.FirmwareFilesFileInfos.All(e => !e.IsSelected))
                {
                    AllSelected = false;
                    return;
                }

                // Mixed states give null, which is the checkbox's third state. The setter's call
                // to AllSelectedChanged returns at the guard.
                AllSelected = null;
            }
            finally
            {
                _allSelectedChanging = false;
            }
        }

        /// <summary>
        /// Clears the visible list and asks the service to verify its files. The items come back
        /// through the CollectionChanged handler and are not returned here.
        /// </summary>
        private async Task UpdateLocalFirmwareList(bool onlyValid)
        {
            _blockSelectedVersionUpdate = !onlyValid;

            LocalVersionsLoading = true;
            // Clearing this collection does not change the selection. Reselection is left to the
            // handler as items arrive.
            AllLocalFirmwareVersionItems.Clear();
            await CurrentRenlanixFirmwareDownloadService.VerifyFirmwareFiles(onlyValid);
            LocalVersionsLoading = false;
        }

        /// <summary>
        /// Updates the SelectedFirmwareFiles of the connected devices and the firmware files selection state.
        /// </summary>
        /// <param name="value">The updated firmware version item to use as basis for updating the selections</param>
        /// <param name="cancellationToken">Cancellation token for cancellation of the selection update task</param>
        private async Task UpdateSelections(VersionInfoItemBase value, CancellationToken cancellationToken)
        {
            // With devices, a file list is computed for each device. Without devices, AllSelected
            // is set to true, which applies every file's default state.
            if (CurrentConnectedDeviceViewModels.Any())
            {
                foreach (var deviceViewModel in CurrentConnectedDeviceViewModels)
                {
                    try
                    {
                        List<FirmwareFilesFileInfo> files = await GetRelevantFiles(deviceViewModel);
                        // Checked after the await. If a newer version was chosen meanwhile, this
                        // run stops without storing lists that refer to the old version's files.
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return;
                        }

                        // The indexer adds or replaces the entry, so running this again for the
                        // same device does not throw.
                        _deviceSelectedFwInfosDict[deviceViewModel] = files;
                    }
                    catch (Exception ex)
                    {
                        // A failing device is logged and skipped, and it gets no entry.
                        // StartFirmwareUpdate later stops with updateResult false when it reaches
                        // a device without an entry.
                        Log.Warning($"FirmwareManagerViewModel: Exception while updating selections for device {deviceViewModel}. Exception: {ex}");
                    }
                }

                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                // After all lists are stored, the compatibility state is refreshed and the
                // selected device's list is shown in the checkboxes.
                CheckIsUpdatePossible(value);
                SelectFilesFromDictionary();
            }
            else
            {
                AllSelected = true;
            }

            // Runs on both paths, because the selected version and the devices both affect whether
            // the update can start.
            SetCanStartFirmwareupdate();
        }

        private void SelectVersionFromFolder()
        {
            var folderName = string.Empty;
            // The folder is returned through the ref argument. A cancelled dialog ends the method
            // without a change.
            if (!FolderBrowserEx.ShowDialog(ref folderName, SoftwareTexts.T_FirmwareManagerViewModel_SelectFirmwareFolder, "FirmwareLocalFolder"))
            {
                return;
            }

            // A null or empty result means that no version info file was found in the folder.
            var versInfoTxtName = FirmwareFilesVersInfoParser.GetVersInfoFileNamePath(folderName);

            if (string.IsNullOrEmpty(versInfoTxtName))
            {
                Log.Warning($"FirmwareManagerViewModel: No valid firmware folder selected. Path: {folderName}");
                MessageBoxEx.Show(View, SoftwareTexts.T_FirmwareManagerViewModel_NoValidFirmwareFolderSelected, SoftwareTexts.T_Information, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            FirmwareFilesVersInfo firmwareVersion;

            try
            {
                // Only UnauthorizedAccessException is caught here. Other read errors are not
                // handled in this method.
                firmwareVersion = FirmwareFilesVersInfo.Create(versInfoTxtName);
            }
            catch (UnauthorizedAccessException)
            {
                Log.Warning($"FirmwareManagerViewModel: UnauthorizedAccessException while trying to read the firmware version.");
                MessageBoxEx.ShowError(View, SoftwareTexts.T_FirmwareManagerWindow_UnauthorizedExceptionText);
                return;
            }

            // A version info file whose product type cannot be read is rejected before the variant
            // changes.
            if (firmwareVersion.ProductType == ProductType.Unknown)
            {
                Log.Warning($"FirmwareManagerViewModel: The firmware version is not valid. ProductType is unknown.");
                MessageBoxEx.ShowError(View, SoftwareTexts.T_FirmwareManagerWindow_TheFirmwareVersionIsNotValid);
                return;
            }

            // Changing the variant through the property may rebuild the service and reload the
            // list, which clears the list first. That reload runs with onlyValid true, so the
            // handler only fills an empty selection and does not replace the local item chosen
            // below.
            ProductVariant = ProductVariantsFactory.GetProductVariant(AllDeviceIdentTypes, firmwareVersion.ProductType, firmwareVersion.VariantNumber);

            var localItem = new VersionInfoItemLocal
            {
                FirmwareFilesFileInfos = new ObservableCollection<FirmwareFilesFileInfo>(firmwareVersion.FirmwareFilesFileInfos),
                FirmwareVersionName = firmwareVersion.OverallVersionString,
                DataDefVersionName = firmwareVersion.DataDefVersion,
                Path = Path.GetDirectoryName(versInfoTxtName)
            };
            // Inserted at the top, so the folder version appears first in the list.
            AllLocalFirmwareVersionItems.Insert(0, localItem);

            // Selecting the item runs the whole version-change path, including UpdateSelections.
            SelectedFirmwareVersionItem = localItem;
        }

        private void SaveFirmware()
        {
            // Opens modally over the main view with the current variant, version and the shared
            // compatibility service.
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new FirmwareSaveWindow(), new FirmwareSaveViewModel(ProductVariant, SelectedFirmwareVersionItem, _compatibilityFileService));
        }

        /// Is called, when the FWT download button is clicked. Starts FWT download process.
        private async void OpenFirmwareDownloadDialog()
        {
            var firmwareDownloadDialog = new FirmwareDownloadWindow();
            // The open and close statistics events share the dialog's Guid and enclose the modal
            // wait.
            StatisticsHelper.SendViewOpenStatisticsEvent(firmwareDownloadDialog.Guid);
            // The generation comes from the selected device and is null when no device is
            // selected.
            var viewModel = new FirmwareDownloadViewModel(ProductVariant.ProductType, ProductVariant.Variant, _selectedDeviceViewModel?.DeviceIdentType.GetGeneration());
            await WindowHelper.ShowWindowModalAsync(ViewModelLocator.Instance.MainView, firmwareDownloadDialog, viewModel);
            StatisticsHelper.SendViewCloseStatisticsEvent(firmwareDownloadDialog.Guid);
            // A new service is created after the download so the newly downloaded versions are
            // found. The reload uses onlyValid false, so the previously selected version is chosen
            // again by name.
            CurrentRenlanixFirmwareDownloadService = new RenlanixFirmwareDownloadService(_productVariant, SpecialFolders.AppDocumentsPathFirmware, View);
            await UpdateLocalFirmwareList(false);
            // Re-evaluates the commands' CanExecute after the list has changed.
            CommandManager.InvalidateRequerySuggested();
        }

        /// Is called, when the Update Button is clicked. Starts the update process.
        private async void StartFirmwareUpdate()
        {
            // updateResult stays true unless a device lacks its file list or a device's update
            // fails. Only then does the finally block keep the window open.
            var isZipFile = false;
            string unzipPath = null;
            var updateResult = true;
            try
            {

                // Disables the start command and the reset checkbox for the whole run.
                IsUpdateInProgress = true;
                // Stores the selected device's current checkboxes, so that manual changes are part
                // of the update.
                SetSelectedFilesToDictionary();

                var (result, foundUnzipPath, foundIsZipFile) = await GetFirmwarePath();
                unzipPath = foundUnzipPath;
                isZipFile = foundIsZipFile;

                // False only when server verification failed. That path has already shown its
                // message.
                if (!result)
                {
                    return;
                }

                string versInfoTxtName = FirmwareFilesVersInfoParser.GetVersInfoFileNamePath(unzipPath);
                if (string.IsNullOrEmpty(versInfoTxtName))
                {
                    MessageBoxEx.Show(View, SoftwareTexts.T_FirmwareManagerViewModel_NoValidFirmwareFolderSelected, SoftwareTexts.T_Information, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                var versInfoTxtFile = FirmwareFilesVersInfo.Create(versInfoTxtName);
                var rootPath = Path.GetDirectoryName(versInfoTxtName);


                // Uses the same filter as SetCanStartFirmwareupdate. Devices that are unselected,
                // disconnected, or incompatible without the override permission are skipped.
                var devices = CurrentConnectedDeviceViewModels.Where(x => x.IsSelected && x.IsConnected && (x.IsUpdatePossible || ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanUpdateIncompatibleFirmware));
                foreach (var device in devices)
                {
                    // Set by CloseCancel. A cancelled window stops before the next device.
                    if (_cancelRequested)
                    {
                        return;
                    }

                    // A device that fails the checks is skipped. This does not set updateResult to
                    // false.
                    if (!await CheckUpdate(device, versInfoTxtFile))
                    {
                        continue;
                    }

                    // A device without a dictionary entry ends the whole loop, and the window
                    // stays open.
                    if (!_deviceSelectedFwInfosDict.TryGetValue(device, out List<FirmwareFilesFileInfo> deviceSelectedFirmwareFiles))
                    {
                        updateResult = false;
                        return;
                    }

                    // The version is captured before the update so that the statistics event can
                    // report the old and the new version.
                    string currentFirmwareVersion = device.FirmwareVersion;
                    var stopwatch = Stopwatch.StartNew();

                    // The reset choice is passed only when the device's service reports
                    // IsNoFirmwareResetAfterCopyDownload. Otherwise null is passed.
                    var updateSuccessfull = await device.UpdateFirmware(
                        deviceSelectedFirmwareFiles,
                        versInfoTxtFile,
                        rootPath,
                        _productVariant.ProductType,
                        UpdateBootloaderChecked,
                        device.RenlanixService.IsNoFirmwareResetAfterCopyDownload ? ResetDeviceAfterDownloadChecked : null);

                    if (!updateSuccessfull)
                    {
                        updateResult = false;
                        stopwatch.Stop();
                        continue;
                    }

                    stopwatch.Stop();
                    // Sent only after a successful update, with the time measured in seconds.
                    AlriniaStatisticsLogger.SendEvent(new FirmwareUpdateEvent(_productVariant.MapToActuatorType(), device.SerialNumber, versInfoTxtFile.OverallVersionString, currentFirmwareVersion, stopwatch.Elapsed.TotalSeconds));
                }
            }
            finally
            {
                // Only folders that were unzipped from a server version are deleted. Local version
                // folders stay untouched.
                if (isZipFile && unzipPath != null && Directory.Exists(unzipPath))
                {
                    Directory.Delete(unzipPath, true);
                }

                // Cleared before the close below, so CloseCancel does not ask again whether to
                // cancel the update.
                IsUpdateInProgress = false;
                IsBusy = false;

                // Closing only on success leaves the window open after a failure to show the
                // device state. Other early returns leave updateResult true, so they close it too.
                if (updateResult)
                {
                    CloseCancel();
                }
            }
        }

        /// <summary>
        /// Runs the checks in this order: product type, variant number, readable overall version,
        /// downgrade permission, and the extra check for safety variants. The first failing check
        /// shows a warning and returns false.
        /// </summary>
        private async Task<bool> CheckUpdate(PhysicalDeviceViewModel device, FirmwareFilesVersInfo versInfoTxtFile)
        {
            if (device.ProductType != versInfoTxtFile.ProductType)
            {
                MessageBoxEx.ShowWarning(View, SoftwareTexts.T_FirmwareManager_TheSelectedFirmwareVersionIsNotValid +
                                               "\n\n" +
                                               versInfoTxtFile.ProductType.GetDisplayName() + " ≠ " + device.ProductType.GetDisplayName());
                return false;
            }

            if (device.RenlanixDeviceInfoService.EmbeddedVersion.VariantNumber != versInfoTxtFile.VariantNumber)
            {
                MessageBoxEx.ShowWarning(View, SoftwareTexts.T_FirmwareManager_TheSelectedFirmwareVersionIsNotValid +
                                               "\n\n" +
                                               $"Variant {versInfoTxtFile.VariantNumber} ≠ Variant {device.RenlanixDeviceInfoService.EmbeddedVersion.VariantNumber}");
                return false;
            }

            if (versInfoTxtFile.OverallVersion == null)
            {
                MessageBoxEx.ShowWarning(View, SoftwareTexts.T_FirmwareManager_TheSelectedFirmwareVersionIsNotValid +
                                               "\n\n" +
                                               $"Version {versInfoTxtFile.OverallVersionString} in VERSINFO.TXT- is not correct");
                return false;
            }
            
            // A version equal to the device's current version is not a downgrade and needs no
            // permission.
            bool downgrade = versInfoTxtFile.OverallVersion < device.RenlanixDeviceInfoService.EmbeddedVersion.FirmwareVersion;

            if (downgrade && !ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanDowngradeFirmware)
            {
                MessageBoxEx.ShowWarning(SoftwareTexts.T_FirmwareManagerViewModel_NoPermissionsToDownload);
                return false;
            }
            
            // Only variants for which IsTigronSafety holds go through the extra comparison in
            // CheckUpdateTigronSil.
            if (device.DeviceIdentType.MapToProductVariant().IsTigronSafety())
            {
                return await CheckUpdateTigronSil(device, versInfoTxtFile);
            }

            return true;
        }

        private async Task<bool> CheckUpdateTigronSil(PhysicalDeviceViewModel device, FirmwareFilesVersInfo versInfoTxtFile)
        {
            // If either data object is missing from the repository, the versions are treated as
            // different and the user is asked.
            var logicSilDataObject = device.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>("PRM_5780");
            var mwgSilDataObject = device.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>("PRM_2221");

            var areVersionsDifferent = false;
            if (logicSilDataObject == null || mwgSilDataObject == null)
            {
                areVersionsDifferent = true;
            }
            else
            {
                // The second data object is read only when the first one matches, so a mismatch
                // saves one device read.
                await logicSilDataObject.ReadValueAsync();
                // Files are matched by trimmed, upper-cased name. A missing file gives a null
                // version, and IsVersionEqual returns false for it.
                var logicSilFile = versInfoTxtFile.FirmwareFilesFileInfos.FirstOrDefault(x => x.Name.Trim().ToUpper() == "LLM LOGIK SIL");
                if (!IsVersionEqual(logicSilDataObject.Value.Value, logicSilFile?.Version))
                {
                    areVersionsDifferent = true;
                }
                else
                {
                    await mwgSilDataObject.ReadValueAsync();
                    var mwgSilFile = versInfoTxtFile.FirmwareFilesFileInfos.FirstOrDefault(x => x.Name.Trim().ToUpper() == "LLM MWG SIL");
                    if (!IsVersionEqual(mwgSilDataObject.Value.Value, mwgSilFile?.Version))
                    {
                        areVersionsDifferent = true;
                    }
                }
            }

            // The question defaults to No. Any answer other than Yes skips the device.
            if (areVersionsDifferent &&
                MessageBoxEx.Show(View, SoftwareTexts.T_FirmwareManagerViewModel_CheckUpdateTigronSilQuestion, SoftwareTexts.T_Warning, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blank input never matches. Text that is equal ignoring case matches. Otherwise the image
        /// numbers and the parsed versions are compared, and any value that cannot be extracted
        /// yields false.
        /// </summary>
        private static bool IsVersionEqual(string dataObjectVersionString, string versInfoVersionString)
        {
            if (string.IsNullOrWhiteSpace(dataObjectVersionString) || string.IsNullOrWhiteSpace(versInfoVersionString))
            {
                return false;
            }

            // versions are equal + image numbers are equal
            if (string.Equals(dataObjectVersionString, versInfoVersionString, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }

            // image number is initialized due to the text after the underline is cut off
            string dataObjectImageNumber = FirmwareFilesFileInfo.GetImageNumberFromImageVersionString(dataObjectVersionString);
            string versInfoImageNumber = FirmwareFilesFileInfo.GetImageNumberFromImageVersionString(versInfoVersionString);

            // It's not possible to compare the versions when one image could not be found
            if (dataObjectImageNumber == null || versInfoImageNumber == null)
            {
                return false;
            }

            // image numbers are the same -> compare version
            if (string.Equals(dataObjectImageNumber.Trim(), versInfoImageNumber.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                // Reached only when both image numbers match after trimming and ignoring case.
                Version dataObjectVersion = FirmwareFilesFileInfo.GetVersionFromImageVersionString(dataObjectVersionString);
                Version versInfoVersion = FirmwareFilesFileInfo.GetVersionFromImageVersionString(versInfoVersionString);

                // It's not possible to compare the versions when one version could not be found
                if (dataObjectVersion == null || versInfoVersion == null)
                {
                    return false;
                }

                // System.Version compares every component, so 1.2 and 1.2.0 are not equal: the
                // first has no build number and the second has build 0.
                return dataObjectVersion == versInfoVersion;
            }

            // image numbers are not the same -> it's cheaper to check this after the comparison(in most cases)
            return false;
        }

        /// <summary>
        /// Sets the property CanStartFirmwareUpdate
        /// </summary>
        private void SetCanStartFirmwareupdate()
        {
            // Needs at least one eligible device, a selected version, no running update and a
            // variant. In managing mode the device list is empty, so this stays false.
            CanStartFirmwareUpdate = CurrentConnectedDeviceViewModels.Any(x => x.IsSelected && x.IsConnected && (x.IsUpdatePossible || ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanUpdateIncompatibleFirmware)) &&
                                     SelectedFirmwareVersionItem != null && 
                                     !IsUpdateInProgress && 
                                     ProductVariant != null;
            // Makes the start command pick up the new CanExecute value.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Returns the currently selected firmware path. If the firmware path is online, it will be downloaded and unzipped. The unzipped path is returned.
        /// </summary>
        /// <returns>
        /// Result of the selection/download/unzip process(whether succeeded or not),
        /// the path of the firmware unpacked to the temp folder(if the unpackvalue is true)
        /// and an indicator if unpacking was done
        /// </returns>
        private async Task<(bool, string, bool)> GetFirmwarePath()
        {
            string firmwarePath = null;
            var unPacked = false;

            // A local version is used from its folder as it is. A server version is verified
            // first, with the permission for blocked versions.
            if (_selectedFirmwareVersionItem is VersionInfoItemLocal localVersion)
            {
                firmwarePath = localVersion.Path;
            }
            else if (_selectedFirmwareVersionItem is VersionInfoItemFromServer serverVersion)
            {
                var checkResult = await CurrentRenlanixFirmwareDownloadService.VerifyFirmwareFile(serverVersion, ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanDownloadBlockedFwVersions);
                // SERVER_NOT_AVAILABLE is let through so that an already downloaded archive can
                // still be used offline. Every other non-OK result shows the service's message and
                // stops the update.
                if (checkResult != VerifyResult.OK && checkResult != VerifyResult.SERVER_NOT_AVAILABLE)
                {
                    IsBusy = false;
                    CurrentRenlanixFirmwareDownloadService.CheckAndShowMessage(checkResult, serverVersion);
                    return (false, null, false);
                }
                // unPacked marks the returned folder for deletion in the finally block of
                // StartFirmwareUpdate.
                firmwarePath = CurrentRenlanixFirmwareDownloadService.UnzipFirmware(serverVersion.FirmwareFileName);
                unPacked = true;
            }

            // For an item that is neither local nor from the server, the path stays null and the
            // result is still true.
            return (true, firmwarePath, unPacked);
        }

        /// <summary>
        /// Sets or unsets the selection state of all firmware file infos based on information in the
        /// device -> selected firmware file infos dictionary
        /// </summary>
        private void SelectFilesFromDictionary()
        {
            // Without a device or a version there is nothing to apply.
            if (SelectedDeviceViewModel == null || SelectedFirmwareVersionItem == null)
            {
                return;
            }

            // A missing entry leaves the list null, so every file ends up unchecked.
            _deviceSelectedFwInfosDict.TryGetValue(SelectedDeviceViewModel, out List<FirmwareFilesFileInfo> selectedFilesForDevice);

            // All files are unchecked first, then those in the device's list are checked. Each
            // change fires RecheckAllSelected, so AllSelected follows the final state.
            SelectedFirmwareVersionItem?.FirmwareFilesFileInfos.ForEach(x => x.IsSelected = false);

            selectedFilesForDevice?.ForEach(x => x.IsSelected = true);
        }


        /// <summary>
        /// Sets dictionary data for selected files of a device via device->selected firmware infos files dictionary to
        /// be up to date
        /// </summary>
        private void SetSelectedFilesToDictionary()
        {
            if (SelectedDeviceViewModel == null)
            {
                return;
            }

            // Only an existing entry is updated. This method never creates an entry for a device.
            _deviceSelectedFwInfosDict.TryGetValue(SelectedDeviceViewModel, out List<FirmwareFilesFileInfo> selectedFilesForDevice);

            // Cleared even when no version is selected, so the entry is left empty.
            selectedFilesForDevice?.Clear();

            if (SelectedFirmwareVersionItem == null)
            {
                return;
            }

            // Refills the same list instance, so other references to that entry see the new
            // contents.
            selectedFilesForDevice?.AddRange(SelectedFirmwareVersionItem.FirmwareFilesFileInfos.Where(x => x.IsSelected));
        }

        /// <summary>
        /// Returns a task containing a list with all firmware files that are relevant for selected device
        /// for transmission to the actuator
        /// </summary>
        /// <param name="deviceVm">Device view model with the selected device and its files</param>
        /// <returns>List of selected firmware files that are relevant for transmission to the actuator</returns>
        private async Task<List<FirmwareFilesFileInfo>> GetRelevantFiles(PhysicalDeviceViewModel deviceVm)
        {
            // Without a version an empty list is returned and no compatibility service runs.
            if (SelectedFirmwareVersionItem == null)
            {
                return new List<FirmwareFilesFileInfo>();
            }

            // The base list comes from the device's product type, its current files and the
            // version's files.
            List<FirmwareFilesFileInfo> selectedFiles = RenlanixFirmwareUpdateService.GetRelevantFiles(deviceVm.ProductType, deviceVm.FirmwareFilesFileInfos.ToList(), SelectedFirmwareVersionItem.FirmwareFilesFileInfos.ToList());

            FirmwareCompatibilityCheckSingleFileService compatibilityService = new FirmwareCompatibilityCheckSingleFileService();

            // Only results whose selection changed are applied. Files now selected are added if
            // they are absent, and files now unselected are removed.
            var compatibilityResults = await compatibilityService.CheckAndSetSelection(deviceVm.RenlanixService, SelectedFirmwareVersionItem.FirmwareFilesFileInfos.ToList());
            compatibilityResults = compatibilityResults.Where(x => x.SelectionChanged).ToList();

            foreach (var fileResult in compatibilityResults)
            {
                if (fileResult.FileInfo.IsSelected)
                {
                    // The Contains check keeps each file in the list only once.
                    if (!selectedFiles.Contains(fileResult.FileInfo))
                    {
                        selectedFiles.Add(fileResult.FileInfo);
                    }
                }
                else
                {
                    if (selectedFiles.Contains(fileResult.FileInfo))
                    {
                        selectedFiles.Remove(fileResult.FileInfo);
                    }
                }
            }

            return selectedFiles;
        }

        private void FirmwareFilesFileInfo_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only changes to IsSelected recompute the select-all state.
            if (e.PropertyName == nameof(FirmwareFilesFileInfo.IsSelected))
            {
                RecheckAllSelected();
            }
        }

        private void Device_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change of a device, such as its connection or compatibility state,
            // recomputes whether the update can start.
            SetCanStartFirmwareupdate();
        }

        private void AllLocalFirmwareVersionItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Reset notification carries neither new nor old items, so clearing the service's
            // collection is not copied here.
            if (e.NewItems != null)
            {
                foreach (VersionInfoItemBase item in e.NewItems)
                {
                    // Only items whose embedded variant number equals the current variant are
                    // copied. Items of other variants are ignored.
                    if (item.EmbeddedVersion.VariantNumber == ProductVariant.Variant)
                    {
                        AllLocalFirmwareVersionItems.Add(item);
                        if (_blockSelectedVersionUpdate)
                        {
                            // After a download reload, an item is selected when its name matches
                            // the last selection. If nothing was ever selected, each arriving item
                            // is selected in turn, so the last one wins.
                            if (_lastSelectedFirmwareVersionItem != null && _lastSelectedFirmwareVersionItem.FirmwareVersionName == item.FirmwareVersionName)
                            {
                                SelectedFirmwareVersionItem = item;
                            }
                            else if (_lastSelectedFirmwareVersionItem == null)
                            {
                                SelectedFirmwareVersionItem = item;
                            }
                        }
                        else if (SelectedFirmwareVersionItem == null)
                        {
                            // On a normal reload the first matching item is selected, and later
                            // items leave that selection as it is.
                            SelectedFirmwareVersionItem = item;
                        }
                    }
                }
            }

            if (e.OldItems != null)
            {
                // Removals are applied by reference, which matches the instances added above.
                foreach (var oldItems in e.OldItems)
                {
                    AllLocalFirmwareVersionItems.Remove((VersionInfoItemBase)oldItems);
                }
            }
        }
        #endregion
    }
}
