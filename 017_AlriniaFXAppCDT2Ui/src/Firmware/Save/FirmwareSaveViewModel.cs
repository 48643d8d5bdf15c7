/*
 * Writes a chosen firmware version into a target folder or onto a removable drive, either as a
 * plain update or as a bootup image that carries a device's parameter values. For bootup saves the
 * user picks one value source: an already loaded configuration, a connected device, a snapshot
 * file or an ERP server dataset. Picking an item ticks its source flag, which sets
 * CurrentSerialNumber, which rebuilds SecondFilesystemPath and through SetTargetPath the bound
 * TargetPath. OnViewLoaded must load the data definition before CloseOKCanExecute allows saving.
 * CloseOK fills a device info service from the chosen source, checks compatibility for bootup
 * saves, filters the firmware files and writes them; _saveInProgress and the shared token source
 * let CloseCancel stop that save.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.FX.App.Common.DataService.Firmware;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.CDT2.Ui.ERP.Download;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Models;
using Alrinia.FX.App.CDT2.Ui.Firmware.Download;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Save
{
    public class FirmwareSaveViewModel : BaseWindowViewModel
    {
        #region Private

        /// <summary>
        /// Supplies the product type, variant and generation used to load data definition resources
        /// in OnViewLoaded.
        /// </summary>
        private readonly ProductVariant _productVariant;
        /// <summary>
        /// The firmware version being saved. The IsSelected flags on its FirmwareFilesFileInfos
        /// decide which optional files CloseOK writes, and its concrete type decides where
        /// GetSourcePath finds the files.
        /// </summary>
        private readonly VersionInfoItemBase _selectedFirmwareVersionItem;
        private readonly FirmwareCompatibilityFileService _compatibilityFileService;
        /// <summary>
        /// Stays null until OnViewLoaded has loaded the data definition;
        /// SetValuesFromSelectionAsync dereferences it, which is safe only because
        /// CloseOKCanExecute requires Loaded.
        /// </summary>
        private RenlanixDeviceInfoService _renlanixDeviceInfoService;
        /// <summary>
        /// Temporary folder holding the extracted server firmware zip; OnViewClosed deletes it
        /// recursively, and it stays null for local firmware.
        /// </summary>
        private string _unzipFolderPath;
        /// <summary>
        /// Marked volatile so CloseCancel reads the latest value written by CloseOK while the save
        /// awaits background work.
        /// </summary>
        private volatile bool _saveInProgress;
        /// <summary>
        /// One token source serves the whole dialog and is never reset, so after CloseCancel
        /// cancels it every later device read or CreateContent call in this dialog receives an
        /// already cancelled token.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        #endregion

        #region Properties

        public string FirmwareVersionName { get; }

        public ObservableCollection<PhysicalDeviceViewModel> PhysicalDeviceViewModels { get; }

        public ObservableCollection<ParameterGroupItem> AlreadyLoadedItems { get; }

        public ObservableCollectionEx<ValueDisplayItem<DriveInfo>> AllRemovableDrives { get; }

        /// <summary>
        /// Base folder of a filesystem target: the firmware documents folder, or the folder chosen
        /// in OpenSaveDialog. The setter recomputes TargetPath.
        /// </summary>
        private string FirstFilesystemPath
        {
            get => _firstFilesystemPath;
            set
            {
                _firstFilesystemPath = value;
                SetTargetPath();
            }
        }

        /// <summary>
        /// Subfolder below FirstFilesystemPath, either the firmware version name or serial number
        /// plus version name; the setter recomputes TargetPath.
        /// </summary>
        private string SecondFilesystemPath
        {
            get => _secondFilesystemPath;
            set
            {
                _secondFilesystemPath = value;
                SetTargetPath();
            }
        }

        private string _firstFilesystemPath;
        private string _secondFilesystemPath;
        private string _targetPath;
        /// <summary>
        /// Final output folder; CloseOK writes below it and CloseOKCanExecute requires it to be
        /// non-empty in bootup mode.
        /// </summary>
        public string TargetPath
        {
            get => _targetPath;
            set => Set(ref _targetPath, value);
        }

        private bool _bootupChecked;
        /// <summary>
        /// Only the change to true has an effect: the subfolder then includes the current serial
        /// number, so serial "123" with version "V1" gives "123\V1".
        /// </summary>
        public bool BootupChecked
        {
            get => _bootupChecked;
            set
            {
                Set(ref _bootupChecked, value);
                if (value)
                    SetSecondTargetPath(CurrentSerialNumber);
            }
        }

        private bool _updateChecked;
        /// <summary>
        /// Only the change to true has an effect: the subfolder falls back to the version name
        /// alone.
        /// </summary>
        public bool UpdateChecked
        {
            get => _updateChecked;
            set
            {
                Set(ref _updateChecked, value);
                if (value)
                    SetSecondTargetPath(null);
            }
        }

        private bool _loaded;
        /// <summary>
        /// Set once OnViewLoaded has created the device info service; CloseOKCanExecute refuses
        /// saving until then.
        /// </summary>
        public bool Loaded
        {
            get => _loaded;
            set => Set(ref _loaded, value);
        }

        private string _currentSerialNumber;
        /// <summary>
        /// The setter calls SetSecondTargetPath without checking the save mode, so every change
        /// rebuilds the subfolder; a null or empty value yields the version name alone.
        /// </summary>
        public string CurrentSerialNumber
        {
            get => _currentSerialNumber;
            set
            {
                _currentSerialNumber = value;
                SetSecondTargetPath(value);
            }
        }

        private bool _fromAlreadyLoadedFactoriesChecked;
        /// <summary>
        /// Each of the four source flags copies the serial number from its own source when it turns
        /// true, so the output folder follows the chosen source.
        /// </summary>
        public bool FromAlreadyLoadedFactoriesChecked
        {
            get => _fromAlreadyLoadedFactoriesChecked;
            set
            {
                Set(ref _fromAlreadyLoadedFactoriesChecked, value);
                if (value)
                    CurrentSerialNumber = SelectedAlreadyLoadedItem?.Level1;
            }
        }

        private bool _fromDevicesFactoriesChecked;
        public bool FromDevicesFactoriesChecked
        {
            get => _fromDevicesFactoriesChecked;
            set
            {
                Set(ref _fromDevicesFactoriesChecked, value);
                if (value)
                    CurrentSerialNumber = SelectedPhysicalDevice?.SerialNumber;
            }
        }

        private bool _fromFileFactoriesChecked;
        public bool FromFileFactoriesChecked
        {
            get => _fromFileFactoriesChecked;
            set
            {
                Set(ref _fromFileFactoriesChecked, value);
                // The serial number is the Value of the dataset parameter whose Id matches the
                // SerialNumber identifier; a missing dataset or parameter yields null, which
                // leaves only the version name in the path.
                if (value)
                    CurrentSerialNumber = UserDataSetFromFile?.Parameter.FirstOrDefault(x => x.Id == DataObjectHelper.GetIdentifier(ParameterId.SerialNumber))?.Value;
            }
        }

        private bool _fromServerFactoriesChecked;
        public bool FromServerFactoriesChecked
        {
            get => _fromServerFactoriesChecked;
            set

            {
                Set(ref _fromServerFactoriesChecked, value);
                if (value)
                    CurrentSerialNumber = UserDataSetFromServer?.Parameter.FirstOrDefault(x => x.Id == DataObjectHelper.GetIdentifier(ParameterId.SerialNumber))?.Value;
            }
        }

        /// <summary>
        /// Description texts shown next to each source option; the selection setters and the load
        /// dialogs fill them.
        /// </summary>
        private string _fromAlreadyLoadedFactoriesInfo;
        public string FromAlreadyLoadedFactoriesInfo
        {
            get => _fromAlreadyLoadedFactoriesInfo;
            set => Set(ref _fromAlreadyLoadedFactoriesInfo, value);
        }
        private string _fromDevicesFactoriesInfo;
        public string FromDevicesFactoriesInfo
        {
            get => _fromDevicesFactoriesInfo;
            set => Set(ref _fromDevicesFactoriesInfo, value);
        }
        private string _fromFileFactoriesInfo;
        public string FromFileFactoriesInfo
        {
            get => _fromFileFactoriesInfo;
            set => Set(ref _fromFileFactoriesInfo, value);
        }
        private string _fromServerFactoriesInfo;
        public string FromServerFactoriesInfo
        {
            get => _fromServerFactoriesInfo;
            set => Set(ref _fromServerFactoriesInfo, value);
        }

        private FileDatasetRenlanix _userDataSetFromFile;
        /// <summary>
        /// Returns early on the same reference so assigning it again does not tick the file source
        /// again. A non-null dataset ticks the file source, which in turn reads its serial number.
        /// </summary>
        public FileDatasetRenlanix UserDataSetFromFile
        {
            get => _userDataSetFromFile;
            set
            {
                if (value == _userDataSetFromFile) return;

                Set(ref _userDataSetFromFile, value);
                if (value != null)
                    FromFileFactoriesChecked = true;
            }
        }

        private FileDatasetRenlanix _userDataSetFromServer;
        public FileDatasetRenlanix UserDataSetFromServer
        {
            get => _userDataSetFromServer;
            set
            {
                if (value == _userDataSetFromServer) return;

                Set(ref _userDataSetFromServer, value);
                if (value != null)
                    FromServerFactoriesChecked = true;
            }
        }

        private ParameterGroupItem _selectedAlreadyLoadedItem;
        /// <summary>
        /// The info text joins both levels, so a collection "A" holding panel "B" shows "A - B";
        /// null clears the text but leaves the source flag unchanged.
        /// </summary>
        public ParameterGroupItem SelectedAlreadyLoadedItem
        {
            get => _selectedAlreadyLoadedItem;
            set
            {
                if (value == _selectedAlreadyLoadedItem) return;

                Set(ref _selectedAlreadyLoadedItem, value);
                FromAlreadyLoadedFactoriesInfo = value != null ? value.Level1 + " - " + value.Level2 : string.Empty;

                if (value != null)
                    FromAlreadyLoadedFactoriesChecked = true;
            }
        }

        private PhysicalDeviceViewModel _selectedPhysicalDevice;
        /// <summary>
        /// The info text is the display name of the device's parent; a non-null device ticks the
        /// device source.
        /// </summary>
        public PhysicalDeviceViewModel SelectedPhysicalDevice
        {
            get => _selectedPhysicalDevice;
            set
            {
                if (value == _selectedPhysicalDevice) return;

                Set(ref _selectedPhysicalDevice, value);
                FromDevicesFactoriesInfo = value != null ? value.Parent.DisplayName : string.Empty;

                if (value != null)
                    FromDevicesFactoriesChecked = true;
            }
        }

        private DriveInfo _selectedRemovableDrive;
        /// <summary>
        /// The setter recomputes TargetPath, which for a removable target becomes the drive's root
        /// name.
        /// </summary>
        public DriveInfo SelectedRemovableDrive
        {
            get => _selectedRemovableDrive;
            set
            {
                Set(ref _selectedRemovableDrive, value);
                SetTargetPath();
            }
        }

        private FirmwareTargetType _selectedTargetType;
        /// <summary>
        /// Switching target type recomputes TargetPath from either the two filesystem parts or the
        /// selected drive.
        /// </summary>
        public FirmwareTargetType SelectedTargetType
        {
            get => _selectedTargetType;
            set
            {
                Set(ref _selectedTargetType, value);
                SetTargetPath();
            }
        }

        private bool _bootloaderFirmwareChecked;
        /// <summary>
        /// When checked, the first write goes into an "Update 2" subfolder, and a bootup save with
        /// an "lcb" file entry also writes a reduced second copy into "Update 1".
        /// </summary>
        public bool BootloaderFirmwareChecked
        {
            get => _bootloaderFirmwareChecked;
            set => Set(ref _bootloaderFirmwareChecked, value);
        }

        public RelayCommand LoadFromServerCmd { get; }
        public RelayCommand OpenSaveDialogCmd { get; }
        public RelayCommand OpenFileOpenDialogCmd { get; }
        public RelayCommand CheckCompatibilityCmd { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Collects connected physical devices and every DeviceConfigViewModel two levels deep in
        /// the main layout, wires the commands, then sets the default target. Each top-level layout
        /// child is cast to PanelViewModelCollection, so any other child type throws here.
        /// </summary>
        public FirmwareSaveViewModel(ProductVariant productVariant, VersionInfoItemBase selectedFirmwareVersionItem, FirmwareCompatibilityFileService compatibilityFileService)
        {
            _productVariant = productVariant;
            _selectedFirmwareVersionItem = selectedFirmwareVersionItem;
            _compatibilityFileService = compatibilityFileService;

            PhysicalDeviceViewModels = new ObservableCollection<PhysicalDeviceViewModel>(ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.GetConnectedPhysicalDevices());
            AlreadyLoadedItems = new ObservableCollection<ParameterGroupItem>();
            AllRemovableDrives = new ObservableCollectionEx<ValueDisplayItem<DriveInfo>>();

            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.Children.ForEach(x =>
            {
                // Level1 is the top-level collection's name and level2 the panel's name; only
                // device configuration panels become already loaded items.
                string level1 = x.DisplayName;
                ((PanelViewModelCollection)x).Children.ForEach(y =>
                {
                    string level2 = y.DisplayName;

                    if (y is DeviceConfigViewModel deviceConfigViewModel)
                    {
                        // Already loaded devices
                        AlreadyLoadedItems.Add(new ParameterGroupItem
                            {
                                Level1 = level1,
                                Level2 = level2,
                                DeviceConfigViewModel = deviceConfigViewModel
                            });
                    }
                });
            });

            LoadFromServerCmd = new RelayCommand(LoadFromServer);
            OpenFileOpenDialogCmd = new RelayCommand(OpenFileOpenDialog);
            OpenSaveDialogCmd = new RelayCommand(OpenSaveDialog);
            CheckCompatibilityCmd = new RelayCommand(CheckCompatibilityAndSelectValidFiles);

            // First part is set before the second so that assigning the version name completes a
            // filesystem TargetPath such as documents firmware folder plus "V1".
            FirstFilesystemPath = SpecialFolders.UserDocumentsPathFirmware;
            FirmwareVersionName = SecondFilesystemPath = selectedFirmwareVersionItem.FirmwareVersionName;

            // Drives are filled first because a removable target makes SetTargetPath dereference
            // SelectedRemovableDrive, which FillRemovableDrives sets to the first ready drive.
            FillRemovableDrives();
            SelectedTargetType = AllRemovableDrives.Any() ? FirmwareTargetType.RemovableDrive : FirmwareTargetType.Filesystem;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Defaults to update mode, then loads the data definition matching the selected firmware
        /// and data definition versions. A failed load shows an error and closes the dialog before
        /// Loaded is set.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            UpdateChecked = true;

            DataDefinitionServiceRenlanix dataDefinitionService =
                await DataDefinitionServiceRenlanix.CreateAndLoad(_productVariant.ProductType, new EmbeddedVersion(_selectedFirmwareVersionItem.FirmwareVersionName,
                    _selectedFirmwareVersionItem.DataDefVersionName), new UserInfoManager(6), new ResourceStreamProviderDataDefinition(_productVariant.ProductType, _productVariant.Variant, _productVariant.GetGeneration(_selectedFirmwareVersionItem.EmbeddedVersion.FirmwareVersion)));

            if (dataDefinitionService == null)
            {
                MessageBoxEx.Show(
                    SoftwareTexts.T_FirmwareSaveViewModel_TheDatadefinitionCouldNotBeLoaded,
                    SoftwareTexts.T_Error,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                CloseCancel();
                return;
            }

            // This service is shared by every value source except a connected device, which brings
            // its own.
            _renlanixDeviceInfoService = RenlanixDeviceInfoService.Create(dataDefinitionService, null);

            Loaded = true;

            base.OnViewLoaded();

            // Asks WPF to re-run command CanExecute checks now that Loaded is true, so the OK
            // command becomes available without waiting for user input.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// In bootup mode a source must be ticked, a ticked source must have its item or dataset
        /// and TargetPath must be non-empty; update mode needs only Loaded. Ticking the file source
        /// before loading a file, for instance, keeps OK disabled.
        /// </summary>
        protected override bool CloseOKCanExecute()
        {
            if (BootupChecked)
            {
                if (FromAlreadyLoadedFactoriesChecked && SelectedAlreadyLoadedItem == null)
                    return false;

                if (FromDevicesFactoriesChecked && SelectedPhysicalDevice == null)
                    return false;

                if (FromServerFactoriesChecked && UserDataSetFromServer == null)
                    return false;

                if (FromFileFactoriesChecked && UserDataSetFromFile == null)
                    return false;

                if (!FromAlreadyLoadedFactoriesChecked && !FromDevicesFactoriesChecked && !FromServerFactoriesChecked && !FromFileFactoriesChecked)
                    return false;

                if (string.IsNullOrEmpty(TargetPath))
                    return false;
            }

            if (!Loaded)
                return false;

            return true;
        }

        protected override void OnViewClosed()
        {
            // Removes the server firmware extraction folder together with its content.
            if (_unzipFolderPath != null)
                Directory.Delete(_unzipFolderPath, true);

            base.OnViewClosed();
        }

        /// <summary>
        /// While a save runs, a confirmed cancel only cancels the token and the selected device's
        /// service; the dialog stays open until CloseOK's finally block closes it. Choosing No, the
        /// default button, leaves the save running.
        /// </summary>
        protected override void CloseCancel()
        {
            if (_saveInProgress)
            {
                if (MessageBoxEx.Show(
                        SoftwareTexts.T_FirmwareSaveViewModel_DoYouWantToCancelSavingOfFirmware,
                        SoftwareTexts.T_FirmwareSaveViewModel_Cancel,
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Question,
                        MessageBoxResult.No) == MessageBoxResult.No)
                    return;

                _cancellationTokenSource.Cancel();
                SelectedPhysicalDevice?.RenlanixService.Cancel();
                return;
            }

            base.CloseCancel();
        }

        /// <summary>
        /// The finally block always calls base.CloseOK, so the dialog closes after success, an
        /// early return, cancellation or an error; exceptions are logged and shown first.
        /// </summary>
        protected override async void CloseOK()
        {
            try
            {
                _saveInProgress = true;
                IsBusy = true;
                BusyMessage = $"{SoftwareTexts.T_FirmwareSaveViewModel_TheFirmwareWillBeSaved}...";

                #region Set values

                // Runs the source-specific value loading off the UI thread; null means no usable
                // source or a failed or cancelled device read, and the return still passes through
                // finally.
                RenlanixDeviceInfoService renlanixDeviceInfoService = await SetValuesFromSelectionAsync();
                if (renlanixDeviceInfoService == null)
                    return;

                #region Check compatibility

                // Only bootup saves carry device values, so only they are checked against the
                // compatibility file; the three error parameters are read just to show their
                // values in the message.
                if (BootupChecked)
                {
                    // Lock
                    DataObjectRenlanix lockFw =
                        renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(
                            DataObjectHelper.GetIdentifier(ParameterId.FirmwareError));
                    DataObjectRenlanix lockHw =
                        renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(
                            DataObjectHelper.GetIdentifier(ParameterId.HardwareConfigurationError));
                    DataObjectRenlanix lockConfig =
                        renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(
                            DataObjectHelper.GetIdentifier(ParameterId.ConfigurationWrongError));

                    // Asks the compatibility service whether this firmware version is blocked for
                    // the values now held by the definition service.
                    bool blocked = await new FirmwareCompatibilityCheckUpdateService(_compatibilityFileService).IsVersionBlocked(_selectedFirmwareVersionItem.EmbeddedVersion, renlanixDeviceInfoService.DefinitionService, null);
                    if (blocked)
                    {
                        StringBuilder sb = new StringBuilder();

                        sb.AppendLine(SoftwareTexts.T_FirmwareSaveViewModel_FirmwareAndHardwareAreNotCompatible);
                        sb.AppendLine();
                        sb.Append(SoftwareTexts.T_SelectDeviceTypeWindow_SelectFirmwareversion);
                        sb.Append(": ");
                        sb.Append(_selectedFirmwareVersionItem.EmbeddedVersion.FirmwareVersion);
                        sb.AppendLine();

                        // Appends one line of localized name, identifier in brackets and current
                        // value; a missing data object prints "INVALID".
                        void AddParameterValue(ParameterId parameterId, DataObjectRenlanix dataObj)
                        {
                            sb.Append(LocalizationService.Instance.GetText(DataObjectHelper.GetIdentifier(parameterId)));
                            sb.Append($" [{DataObjectHelper.GetIdentifier(parameterId)}]: ");
                            sb.Append(dataObj?.ValueAbstract.GetValueAsString() ?? "INVALID");
                            sb.AppendLine();
                        }

                        AddParameterValue(ParameterId.FirmwareError, lockFw);
                        AddParameterValue(ParameterId.HardwareConfigurationError, lockHw);
                        AddParameterValue(ParameterId.ConfigurationWrongError, lockConfig);

                        MessageBoxEx.ShowError(sb.ToString());

                        // Users allowed to update incompatible firmware continue after the error
                        // message; everyone else stops here.
                        if (!ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanUpdateIncompatibleFirmware)
                        {
                            return;
                        }
                    }

                    // Adjusts the IsSelected flags of single firmware files to fit the device
                    // values and reports them, which changes the file filter used below.
                    CheckAndSelectSingleFiles(renlanixDeviceInfoService.DefinitionService);
                }

                #endregion

                // For server firmware this extracts the zip into a new temporary folder.
                string sourcePath = GetSourcePath();
                string serialNumber;
                string orderNumber;
                serialNumber = renlanixDeviceInfoService.DefinitionService.SerialNumber; orderNumber = renlanixDeviceInfoService.DefinitionService.OrderNumber;

                // With bootloader firmware the first write goes into "Update 2" below TargetPath.
                string targetPath = BootloaderFirmwareChecked ? Path.Combine(TargetPath, "Update 2") : TargetPath;
                RenlanixFirmwareSaveService firmwareSaveService = new RenlanixFirmwareSaveService(targetPath, serialNumber, orderNumber, BootupChecked, UpdateChecked, renlanixDeviceInfoService.ProductVariant.ProductType, true);

                // Source files are matched against firmware file entries by case-insensitive
                // suffix of the relative path.
                string[] srcAll = Directory.GetFiles(sourcePath, "*", SearchOption.AllDirectories);
                // Keeps every file that matches no listed firmware file entry; for example an
                // unlisted file is written, while a listed but unselected file is skipped.
                var filesToWrite = srcAll.Where(x => !_selectedFirmwareVersionItem.FirmwareFilesFileInfos.Any(y => x.ToLower().Trim().EndsWith(y.FileNameRelativePath.ToLower()))).ToList();
                // Adds back the files whose matching entry is selected, so only optional files the
                // user or the compatibility check enabled are written.
                filesToWrite.AddRange(srcAll.Where(x => _selectedFirmwareVersionItem.FirmwareFilesFileInfos.Any(y => y.IsSelected && x.ToLower().Trim().EndsWith(y.FileNameRelativePath.ToLower()))));

                // Writes the filtered files and device values to the target; the shared token lets
                // CloseCancel interrupt it.
                await firmwareSaveService.CreateContent(sourcePath, renlanixDeviceInfoService.DefinitionService, filesToWrite, cancelToken: _cancellationTokenSource.Token);

                if (BootupChecked && BootloaderFirmwareChecked)
                {
                    // The bootloader pass needs the firmware entry named "lcb"; without it only
                    // the "Update 2" content is produced.
                    FirmwareFilesFileInfo lcbimage = _selectedFirmwareVersionItem.FirmwareFilesFileInfos.FirstOrDefault(x => x.Name.ToLower().Trim() == "lcb");
                    string[] allFiles = Directory.GetFiles(targetPath, "*", SearchOption.AllDirectories);

                    if (lcbimage != null)
                    {
                        // Selects files from the "Update 2" output that are outside "adimages",
                        // "pardefa" and "images" folders, plus the lcb image, text01/text02 and
                        // font01/font03/font05; other text and font files are dropped. This list
                        // is what the second pass writes.
                        var filesToDelete = allFiles.Where(x => !(
                            Path.GetDirectoryName(x).ToLower().EndsWith("adimages") ||
                            Path.GetDirectoryName(x).ToLower().EndsWith("pardefa") ||
                            (Path.GetDirectoryName(x).ToLower().EndsWith("images") && !x.ToLower().Trim().EndsWith(lcbimage.FileNameRelativePath.ToLower())) ||
                            ((Path.GetFileName(x).ToLower().StartsWith("text") && !(x.ToLower().Trim().EndsWith("text01.bin") || x.ToLower().Trim().EndsWith("text02.bin"))) ||
                            (Path.GetFileName(x).ToLower().StartsWith("font") && !(x.ToLower().Trim().EndsWith("font01.bin") || x.ToLower().Trim().EndsWith("font03.bin") || x.ToLower().Trim().EndsWith("font05.bin"))))));

                        // The second pass always writes a bootup and update image into "Update 1",
                        // using the "Update 2" output as its source.
                        firmwareSaveService = new RenlanixFirmwareSaveService(Path.Combine(TargetPath, "Update 1"), serialNumber, orderNumber, true, true, renlanixDeviceInfoService.ProductVariant.ProductType, true);
                        await firmwareSaveService.CreateContent(targetPath, renlanixDeviceInfoService.DefinitionService, filesToDelete.ToList(), cancelToken: _cancellationTokenSource.Token);
                    }
                }

                // Opens the output folder with the shell's default handler once writing is done.
                Process.Start(new ProcessStartInfo(TargetPath) { UseShellExecute = true });
                #endregion
            }
            catch (Exception e)
            {
                Log.Error(e);
                MessageBoxEx.ShowError(this.View, e);
            }
            finally
            {
                // Resetting the flag lets CloseCancel close normally again.
                _saveInProgress = false;
                IsBusy = false;

                base.CloseOK();
            }
        }

        #endregion

        /// <summary>
        /// Lists only removable drives that report ready and preselects the first one, or null when
        /// none exist.
        /// </summary>
        private void FillRemovableDrives()
        {
            AllRemovableDrives.Clear();
            DriveInfo.GetDrives().Where(x => x.DriveType == DriveType.Removable && x.IsReady).ToList().ForEach(x => AllRemovableDrives.Add(new ValueDisplayItem<DriveInfo>(x, x.Name)));
            SelectedRemovableDrive = AllRemovableDrives.FirstOrDefault()?.Value;
        }

        /// <summary>
        /// Builds TargetPath from the two filesystem parts, or empty if either is null; a removable
        /// target uses the drive root such as "E:\" and needs SelectedRemovableDrive to be
        /// non-null.
        /// </summary>
        private void SetTargetPath()
        {
            if (SelectedTargetType == FirmwareTargetType.Filesystem)
            {
                if (FirstFilesystemPath != null && SecondFilesystemPath != null)
                    TargetPath = Path.Combine(FirstFilesystemPath, SecondFilesystemPath);
                else
                    TargetPath = string.Empty;
            }
            else if (SelectedTargetType == FirmwareTargetType.RemovableDrive)
                TargetPath = SelectedRemovableDrive.Name;
        }

        private void SetSecondTargetPath(string serialNumber)
        {
            // Serial "123" with version "V1" gives "123\V1"; a null or empty serial gives "V1".
            SecondFilesystemPath = string.IsNullOrEmpty(serialNumber) ? FirmwareVersionName : Path.Combine(serialNumber, FirmwareVersionName);
        }

        /// <summary>
        /// Starts at the user's personal folder; cancelling leaves the path untouched, otherwise
        /// only the base folder changes and the subfolder is kept.
        /// </summary>
        private void OpenSaveDialog()
        {
            var directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (!FolderBrowserEx.ShowDialog(ref directory, SoftwareTexts.T_FirmwareSaveViewModel_SaveFolder, "FirmwareSaveSave"))
                return;

            FirstFilesystemPath = directory;
        }

        /// <summary>
        /// Loads a snapshot file, requires a device configuration file inside it and deserializes
        /// that file into the dataset. A successful load ticks the file source through the
        /// UserDataSetFromFile setter.
        /// </summary>
        private void OpenFileOpenDialog()
        {
            string fileName = string.Empty;

            if (!OpenFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(Environment.SpecialFolder.Personal, "FirmwareSaveOpenFile",
                new List<FileExtensionType> { FileExtensionType.Csf }, new List<FileGroupExtensionType> { FileGroupExtensionType.SnapshotFiles })))
                return;

            if (!SnapshotManager.CreateSnapshotFile(fileName, out SnapshotFile snapshot))
            {
                ShowMessageBoxNotValid();
                return;
            }

            SnapshotDetailFile snapshotDetailFileDeviceConfig = snapshot.Files.FirstOrDefault(x => x.ControlFileType == ControlFileType.DeviceConfigFile);

            void ShowMessageBoxNotValid()
            {
                MessageBoxEx.Show(
                    SoftwareTexts.T_FirmwareSaveViewModel_NoConfigFileWasSelected,
                    SoftwareTexts.T_Warning,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
            }

            if (snapshotDetailFileDeviceConfig == null)
            {
                ShowMessageBoxNotValid();
                return;
            }

            // The info text is set before deserializing, so it keeps the chosen name even when
            // deserialization fails.
            FromFileFactoriesInfo = fileName;

            try
            {
                UserDataSetFromFile = XmlHelper.DeserializeObject<FileDatasetRenlanix>(snapshotDetailFileDeviceConfig.FileName);
            }
            catch
            {
                ShowMessageBoxNotValid();
            }
        }

        private void LoadFromServer()
        {
            // Opens the ERP download window modally and takes the current product characteristics
            // dataset the user picks.
            ERPDownloadViewModel erpDownloadViewModel = new ERPDownloadViewModel(ERPValueType.OnlyCurrentProductCharacteristics, null, false);

            if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ERPDownloadWindow(), erpDownloadViewModel, ""))
                return;

            if (erpDownloadViewModel.SelectedUserDataset == null)
            {
                MessageBoxEx.ShowWarning(SoftwareTexts.T_FirmwareSaveViewModel_NoCurrentProductCharacteristicsFound);
                return;
            }

            // The dataset is assigned last because ticking the server source reads the serial
            // number from UserDataSetFromServer.
            FromServerFactoriesInfo = $"{erpDownloadViewModel.SelectedArticle.SerialNumber} {erpDownloadViewModel.SelectionInfo}";
            UserDataSetFromServer = erpDownloadViewModel.SelectedUserDataset;
        }

        /// <summary>
        /// Gets the source path of the firmware to save to the device.
        /// A temporary path is created for the firmware stored on the server.
        /// </summary>
        /// <returns>Source path where the firmware is stored</returns>
        private string GetSourcePath()
        {
            // Local firmware is read directly from its folder; any other item type yields null.
            if (_selectedFirmwareVersionItem is VersionInfoItemLocal versionInfoItemLocal)
                return versionInfoItemLocal.Path;
            if (_selectedFirmwareVersionItem is VersionInfoItemFromServer versionInfoItemServer)
            {
                // Each call extracts into a new randomly named folder under the temporary path and
                // remembers it for deletion on close.
                _unzipFolderPath = Path.Combine(SpecialFolders.TempPath, Path.GetRandomFileName());
                ZipUtilNative.UnZipFiles(versionInfoItemServer.FirmwareFileName, _unzipFolderPath);

                return _unzipFolderPath;
            }

            return null;
        }

        /// <summary>
        /// Resets the shared definition to default values before applying a source, so values from
        /// an earlier attempt do not remain. Update mode uses the defaults alone. Sources are tried
        /// in order file, server, loaded configuration, device, so only the first ticked one
        /// applies; null means none is ticked or the device read failed.
        /// </summary>
        private async Task<RenlanixDeviceInfoService> SetValuesFromSelectionAsync()
        {
            return await Task.Run(async () =>
            {
                RenlanixDeviceInfoService renlanixDeviceInfoService = null;

                if (UpdateChecked)
                {
                    _renlanixDeviceInfoService.DefinitionService.SetDefaultValues();
                    renlanixDeviceInfoService = _renlanixDeviceInfoService;
                }
                else
                {
                    _renlanixDeviceInfoService.DefinitionService.SetDefaultValues();

                    if (FromFileFactoriesChecked)
                    {
                        _renlanixDeviceInfoService.DefinitionService.SetValuesFromDataset(UserDataSetFromFile, true);
                        renlanixDeviceInfoService = _renlanixDeviceInfoService;
                    }
                    else if (FromServerFactoriesChecked)
                    {
                        _renlanixDeviceInfoService.DefinitionService.SetValuesFromDataset(UserDataSetFromServer, true, true);
                        renlanixDeviceInfoService = _renlanixDeviceInfoService;
                    }
                    else if (FromAlreadyLoadedFactoriesChecked)
                    {
                        // Copies every parameter data object from the loaded configuration into
                        // the shared definition service.
                        var dataObjects = SelectedAlreadyLoadedItem.DeviceConfigViewModel.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.Parameter).ToList();
                        _renlanixDeviceInfoService.DefinitionService.SetValuesFromDataObjects(dataObjects);
                        renlanixDeviceInfoService = _renlanixDeviceInfoService;
                    }
                    else if (FromDevicesFactoriesChecked)
                    {
                        BusyMessage = $"{SoftwareTexts.T_FirmwareSaveViewModel_AllParamtersAreRead}...";

                        // Reads all parameter, process data and channel values from the device,
                        // honouring the dialog's cancellation token.
                        bool ret = await SelectedPhysicalDevice.DeviceConfigVM.ReadAllPRMandPZDandCHN(
                            true,
                            true,
                            token: _cancellationTokenSource.Token);

                        if (_cancellationTokenSource.IsCancellationRequested || !ret)
                            return null;

                        // A connected device supplies its own device info service instead of the
                        // shared one filled with defaults.
                        renlanixDeviceInfoService = SelectedPhysicalDevice.DeviceConfigVM.RenlanixDeviceInfoService;
                    }
                    else
                    {
                        return null;
                    }
                }

                return renlanixDeviceInfoService;
            });
        }

        /// <summary>
        /// Checks the selected firmware against the configuration stored in a chosen zip snapshot
        /// and, when compatible, adjusts which single files are selected. Every exit path clears
        /// IsBusy before showing its message.
        /// </summary>
        private async void CheckCompatibilityAndSelectValidFiles()
        {
            string fileName = null;

            if (!OpenFileDialogEx.ShowDialog(View,
                    ref fileName,
                    new FileDialogSettings(System.Environment.SpecialFolder.Personal,
                        "FirmwareSaveCheckComp",
                        FileExtensionType.Zip,
                        FileGroupExtensionType.CDT_Files)))
                return;

            IsBusy = true;
            BusyMessage = string.Empty;

            if (!SnapshotManager.CreateSnapshotFile(fileName, out SnapshotFile snapshot))
            {
                IsBusy = false;
                MessageBoxEx.ShowWarning("Unable to create snapshot file!");
                return;
            }

            SnapshotDetailFileDeviceConfig snapshotDetailFile = snapshot.GetDeviceConfigFile();
            if (snapshotDetailFile == null)
            {
                IsBusy = false;
                MessageBoxEx.ShowWarning("No device config file found!");
                return;
            }

            try
            {
                // Load currently stored values
                DataDefinitionServiceRenlanix dataDefService = await DataDefinitionServiceRenlanix.CreateLoadAndSetValues(snapshotDetailFile.Dataset,
                    new ResourceStreamProviderDataDefinition(snapshot.ProductType, snapshot.Variant, snapshot.ProductVariant.GetGeneration(_selectedFirmwareVersionItem.EmbeddedVersion.FirmwareVersion)),
                    new UserInfoManager(6));

                if (dataDefService == null)
                {
                    IsBusy = false;
                    MessageBoxEx.ShowWarning(SoftwareTexts.T_FirmwareSaveViewModel_TheDatadefinitionCouldNotBeLoaded);
                    return;
                }

                // A blocked version stops here, so file selection is adjusted only for compatible
                // configurations.
                bool blocked = await new FirmwareCompatibilityCheckUpdateService(_compatibilityFileService).IsVersionBlocked(_selectedFirmwareVersionItem.EmbeddedVersion, dataDefService, null);
                if (blocked)
                {
                    IsBusy = false;
                    MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareSaveViewModel_FirmwareAndHardwareAreNotCompatible);
                    return;
                }

                IsBusy = false;
                CheckAndSelectSingleFiles(dataDefService);
            }
            catch (Exception e)
            {
                IsBusy = false;
                Log.Error(e);
                MessageBoxEx.ShowError(this.View, e);
            }
        }

        private void CheckAndSelectSingleFiles(DataDefinitionServiceRenlanix definitionService)
        {
            FirmwareCompatibilityCheckSingleFileService service = new FirmwareCompatibilityCheckSingleFileService();
            // The check sets IsSelected on the given firmware file entries and returns one result
            // per checked file.
            List<CheckFirmwareFileResult> results = service.CheckAndSetSelection(definitionService, _selectedFirmwareVersionItem.FirmwareFilesFileInfos.ToList());


            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("The selected firmware is compatible with the selected configuration.");

            // Only results with file info are listed, each marked activated or disabled by its
            // IsSelected flag after the check; with none, the message holds just the opening
            // sentence.
            if (results.Any(x => x.FileInfo != null))
            {
                stringBuilder.AppendLine("The following files have been checked and changed if necessary:");
                stringBuilder.AppendLine();
                stringBuilder.AppendLine();
                stringBuilder.AppendLine(string.Join(Environment.NewLine, results.Where(x => x.FileInfo != null).Select(f => f.FileInfo.Name + " (" + f.FileInfo.FileNameRelativePath + ") = " +
                                                                                                                            (f.FileInfo.IsSelected ? SoftwareTexts.T_ModbusMonitor_Activated_726 : SoftwareTexts.T_ParameterFilenameScheme_Disabled))));
            }

            MessageBoxEx.ShowInfo(View, stringBuilder.ToString());
        }
    }
}
