/*
 * Drives a multi-page wizard that copies settings from one device to another through a clone file.
 * Changing SelectedPageIndex runs the page action. Page 1 reads a fixed set of check parameters.
 * Page 2 reads device RAM and builds a FileDatasetRenlanix from the check values plus every menu
 * parameter writable at Planer level. Page 4 rechecks the target and compares its check parameters
 * with the file, page 5 compares the remaining file parameters with the device, and page 6 writes
 * them and reads them back. SourceDataset links these steps: fetching or opening a file fills it,
 * SaveCloneFileCommand stores it, and the compare and transfer pages read it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    /// <summary>
    /// Implements IProgressBusy through Progress and IsIndeterminate, which only the transfer step
    /// drives; the other steps report progress through BusyMessage.
    /// </summary>
    public class CloneWindowViewModel : BaseWindowViewModel, IProgressBusy
    {
        #region Fields

        private readonly CDT2Settings _settings;
        /// <summary>
        /// Supplies the data object and menu repositories that all lookups in this class go
        /// through, taken from the device's service in the constructor.
        /// </summary>
        private readonly Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataDefinitionServiceRenlanix _definitionService;

        /// <summary>
        /// Both the save and the open dialog pass this same key to FileDialogSettings.
        /// </summary>
        private const string FILE_OPEN_SAVE_KEY = "CloneDeviceOpenFile";

        private bool _cloningSourceActuatorIsAllowed;
        private string _differentDataDefinitionVersionsHint;
        private int _selectedPageIndex;
        private bool _deviceAndLocalDataDefinitionEqual;
        private bool _error;
        private bool _cloneFileSaved;
        private bool _cloneFileOpened;

        private FileDatasetRenlanix _sourceDataset;
        /// <summary>
        /// Null until a check has run. ResetCheck sets it to false before each recheck, and
        /// CompareWithCloneFile then sets it to the final result.
        /// </summary>
        private bool? _prerequisitesFulfilled;
        private string _cloneFilePath;

        private int _equalSettingsCount;
        private int _differentSettingsCount;
        private string _compareResultString;

        private bool _settingsCompared;

        private bool _settingsTransferred;

        private string _cloneFileSavedText;
        private double _progress;
        private bool _isIndeterminate;

        #endregion

        #region Properties

        /// <summary>
        /// Parameters that identify the connected device. They are read first, stored first in a
        /// fetched clone file, must all match the file before cloning, and are never written to the
        /// target.
        /// </summary>
        public List<CloneDataObjectWrapper> CheckDataObjects { get; }
        /// <summary>
        /// The file parameters other than the check parameters. CompareSettings rebuilds it, and
        /// TransmitAndCheckSettings writes it, in file order.
        /// </summary>
        public ObservableCollection<CloneDataObjectWrapper> SettingsDataObjects { get; }

        public RelayCommand SaveCloneFileCommand { get; }
        public RelayCommand OpenCloneFileCommand { get; }

        #endregion

        #region ConstructorMethod

        public CloneWindowViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, CDT2Settings settings)
        {
            _settings = settings;
            PhysicalDeviceViewModel = physicalDeviceViewModel;
            _definitionService = physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix;
            // Saving is offered only after a fetch has produced a dataset, while no step is busy
            // and no error is flagged.
            SaveCloneFileCommand = new RelayCommand(
                SaveCloneFile,
                () => !Error && !IsBusy && SourceDataset != null);
            OpenCloneFileCommand = new RelayCommand(OpenCloneFile);
            CheckDataObjects = new List<CloneDataObjectWrapper>();
            SettingsDataObjects = new ObservableCollection<CloneDataObjectWrapper>();

            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 1164))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 1759))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 1764))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 3156))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 5520))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 5524))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 5525))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 5526))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 5518))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 5519))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 5515))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 5585))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 182))));

            // Parameter 602 is added only when the loaded definition contains it. The other
            // parameters use GetRenlanix, which expects them to exist.
            if (_definitionService.DataObjectRepositoryRenlanix.TryGetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 602), out var foundMtbf400))
            {
                CheckDataObjects.Add(new CloneDataObjectWrapper(foundMtbf400));
            }

            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 181))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 600))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 3059))));
            CheckDataObjects.Add(new CloneDataObjectWrapper(_definitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier((ParameterId) 2253))));

            // The versions are compared as plain strings. Any difference blocks both the source
            // check and the prerequisites, and fills the hint text shown to the user.
            DeviceAndLocalDataDefinitionEqual = PhysicalDeviceViewModel.LoadedDataDefinitionVersion == PhysicalDeviceViewModel.DeviceDataDefinitionVersion;
            if (!DeviceAndLocalDataDefinitionEqual)
            {
                // The two placeholders are replaced with the loaded and the device version
                // strings.
                DifferentDataDefinitionVersionsHint = SoftwareTexts.T_CloneDevice_DifferentDataDefinitionVersionsError
                    .Replace("$LOCALVERSION$", PhysicalDeviceViewModel.LoadedDataDefinitionVersion)
                    .Replace("$DEVICEVERSION$", PhysicalDeviceViewModel.DeviceDataDefinitionVersion);
            }
        }

		#endregion MethodOverrides

        #region OtherMethod

        /// <summary>
        /// Reads each check parameter from the device one at a time and stops at the first failed
        /// read, after showing that parameter's ID. Cloning from this device is allowed only when
        /// every read succeeded and the definition versions match.
        /// </summary>
        public async Task CheckActuatorModel()
        {
            IsBusy = true;
            Error = false;
            // Cleared before the reads, so the view cannot proceed while a check is running or
            // after one has failed.
            CloningSourceActuatorIsAllowed = false;

            BusyMessage = SoftwareTexts.T_CloneDevice_BusyIndicatorCheckingConnectedActuator;
            foreach (var checkedDataObject in CheckDataObjects)
            {
	            var response = await PhysicalDeviceViewModel.RenlanixService.ReadDataObjectAsync(checkedDataObject.DataObject);
                if (response.Error)
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.T_CloneDevice_ReadingParameterError.Replace("$OBJECTID$", checkedDataObject.DataObject.ID));
                    Error = true;
                    break;
                }
            }

            IsBusy = false;
            CloningSourceActuatorIsAllowed = !Error && DeviceAndLocalDataDefinitionEqual;
        }
		#endregion OtherMethods

		#region Publics

		public bool CloningSourceActuatorIsAllowed
        {
            get => _cloningSourceActuatorIsAllowed;
            private set => Set(nameof(CloningSourceActuatorIsAllowed), ref _cloningSourceActuatorIsAllowed, value);
        }

        public string DifferentDataDefinitionVersionsHint
        {
            get => _differentDataDefinitionVersionsHint;
            private set => Set(nameof(DifferentDataDefinitionVersionsHint), ref _differentDataDefinitionVersionsHint, value);
        }

        /// <summary>
        /// Setting a new value runs the action for that page. Assigning the current value returns
        /// early, so the page's action is not repeated.
        /// </summary>
        public int SelectedPageIndex
        {
            get => _selectedPageIndex;
            set
            {
                if (value == _selectedPageIndex)
                {
                    return;
                }

                _selectedPageIndex = value;
                RaisePropertyChanged(nameof(SelectedPageIndex));
                // ExecutePageAction is async void, so this setter returns as soon as the action's
                // first await yields, not when the page's work is done.
                ExecutePageAction(_selectedPageIndex);
            }
        }

        public bool DeviceAndLocalDataDefinitionEqual
        {
            get => _deviceAndLocalDataDefinitionEqual;
            set => Set(nameof(DeviceAndLocalDataDefinitionEqual), ref _deviceAndLocalDataDefinitionEqual, value);
        }

        public bool Error
        {
            get => _error;
            set => Set(nameof(Error), ref _error, value);
        }

        public bool CloneFileSaved
        {
            get => _cloneFileSaved;
            set => Set(nameof(CloneFileSaved), ref _cloneFileSaved, value);
        }

        public bool CloneFileOpened
        {
            get => _cloneFileOpened;
            set => Set(nameof(CloneFileOpened), ref _cloneFileOpened, value);
        }

        /// <summary>
        /// Null after a fetch starts or before any file is loaded. The compare steps use it without
        /// a null check.
        /// </summary>
        public FileDatasetRenlanix SourceDataset
        {
            get => _sourceDataset;

            private set => Set(nameof(SourceDataset), ref _sourceDataset, value);
        }

        public bool? PrerequisitesFulfilled
        {
            get => _prerequisitesFulfilled;
            set => Set(nameof(PrerequisitesFulfilled), ref _prerequisitesFulfilled, value);
        }

        public string CloneFilePath
        {
            get => _cloneFilePath;
            set => Set(nameof(CloneFilePath), ref _cloneFilePath, value);
        }

        public int EqualSettingsCount
        {
            get => _equalSettingsCount;
            set => Set(nameof(EqualSettingsCount), ref _equalSettingsCount, value);
        }

        public int DifferentSettingsCount
        {
            get => _differentSettingsCount;
            set => Set(nameof(DifferentSettingsCount), ref _differentSettingsCount, value);
        }

        public string CompareResultString
        {
            get => _compareResultString;
            set => Set(nameof(CompareResultString), ref _compareResultString, value);
        }

        public bool SettingsCompared
        {
            get => _settingsCompared;
            set => Set(nameof(SettingsCompared), ref _settingsCompared, value);
        }

        public bool SettingsTransferred
        {
            get => _settingsTransferred;
            set => Set(nameof(SettingsTransferred), ref _settingsTransferred, value);
        }

        public string CloneFileSavedText
        {
            get => _cloneFileSavedText;
            private set => Set(nameof(CloneFileSavedText), ref _cloneFileSavedText, value);
        }

        public double Progress
        {
            get => _progress;
            set => Set(nameof(Progress), ref _progress, value);
        }

        public bool IsIndeterminate
        {
            get => _isIndeterminate;
            set => Set(nameof(IsIndeterminate), ref _isIndeterminate, value);
        }

        public PhysicalDeviceViewModel PhysicalDeviceViewModel { get; }
		#endregion

		#region Methods

		/// <summary>
		/// Maps a page index to its step. Index 4 chains ResetCheck, a fresh device check and, only
		/// if that check raised no error, the file comparison. Indices other than 1, 2, 4, 5 and 6
		/// run nothing.
		/// </summary>
		private async void ExecutePageAction(int selectedPageIndex)
        { 
            if (selectedPageIndex == 1)
            {
	            await CheckActuatorModel();
            }
            else if (selectedPageIndex == 2)
            {
                // This and the calls for pages 5 and 6 are async void and are not awaited, so this
                // method returns once each of them yields.
                FetchCurrentActuatorConfiguration();
            }
            else if (selectedPageIndex == 4)
            {
                ResetCheck();
                await CheckActuatorModel();
                if (!Error)
                {
                    CompareWithCloneFile();
                }
            }
            else if (selectedPageIndex == 5)
            {
                CompareSettings();
            }
            else if (selectedPageIndex == 6)
            {
                TransmitAndCheckSettings();
            }
        }

        /// <summary>
        /// Sets every check wrapper back to "not compared" (IsEqual null), so stale results from an
        /// earlier file do not survive into the next comparison.
        /// </summary>
        private void ResetCheck()
        {
            PrerequisitesFulfilled = false;
            foreach (var dataOject in CheckDataObjects)
            {
                dataOject.IsEqual = null;
            }
        }

        /// <summary>
        /// Writes each settings parameter's raw file value to the device in order and stops at the
        /// first failed write. It then reads RAM and compares each parameter's current value string
        /// with its file string. The counts and result text are rebuilt from that comparison.
        /// </summary>
        private async void TransmitAndCheckSettings()
        {
            IsBusy = true;
            // The bar stays indeterminate until the first write succeeds, then shows the share of
            // writes done.
            IsIndeterminate = true;
            Progress = 0;
            Error = false;

            SettingsTransferred = false;

            BusyMessage = SoftwareTexts.T_CloneDevice_BusyMessageSettingsBeingTransferred;
            for (var index = 0; index < SettingsDataObjects.Count; index++)
            {
                var settingsDataObject = SettingsDataObjects[index];
                var dataObjectResponse = await PhysicalDeviceViewModel.RenlanixService.WriteDataObjectAsync(settingsDataObject.DataObject.ID, settingsDataObject.CloneFileRawValue);

                if (dataObjectResponse.Error)
                {
                    Error = true;
                    break;
                }

                // Example with 8 settings: after the write at index 2, progress is 3 * 100.0 / 8 =
                // 37.5.
                var progress = (index + 1) * 100.0 / SettingsDataObjects.Count;
                IsIndeterminate = false;
                Progress = progress;
                BusyMessage = SoftwareTexts.T_CloneDevice_BusyMessageSettingsBeingTransferred;
            }

            BusyMessage = SoftwareTexts.T_CloneDevice_BusyMessageCheckingSettingsReadingBack;

            // This read-back also runs after a failed write. A failed read ends the step with
            // Error set and SettingsTransferred still false.
            var readDataObjectsResponse = await PhysicalDeviceViewModel.RenlanixService.ReadDataObjectsAsync(DataObjectType.RAM);
            if (readDataObjectsResponse.Error)
            {
                Error = true;
                IsBusy = false;
                return;
            }

            foreach (var checkedDataObject in SettingsDataObjects)
            {
                // Compares string forms, so a value counts as equal only when the device now
                // reports exactly the text taken from the clone file.
                checkedDataObject.IsEqual = checkedDataObject.CloneFileRawValue == checkedDataObject.DataObject.ValueAbstract.GetValueAsString();
            }

            EqualSettingsCount = SettingsDataObjects.Count(x => x.IsEqual == true);
            DifferentSettingsCount = SettingsDataObjects.Count(x => x.IsEqual == false);
            CompareResultString = SoftwareTexts.T_CloneDevice_CompareSettingsResult
                .Replace("$EQUALSETTINGSCOUNT$", EqualSettingsCount.ToString(CultureInfo.CurrentUICulture))
                .Replace("$DIFFERENTSETTINGSCOUNT$", DifferentSettingsCount.ToString(CultureInfo.CurrentUICulture));
            // True only when every entry matched. With an empty list, All is true and the count is
            // 0 == 0, so the result is also true.
            SettingsTransferred = SettingsDataObjects.All(x => x.IsEqual ?? false) && SettingsDataObjects.Count == EqualSettingsCount;
            IsBusy = false;
        }

        /// <summary>
        /// Rebuilds SettingsDataObjects from the clone file. Parameters already in CheckDataObjects
        /// are skipped. For each other parameter it records the file value (raw and display) and
        /// whether it equals the device value just read from RAM. The list is cleared before the
        /// read, so after a failed read it stays empty.
        /// </summary>
        private async void CompareSettings()
        {
            IsBusy = true;
            SettingsCompared = false;
            BusyMessage = SoftwareTexts.T_CloneDevice_BusyMessageReadingSettingsAndCompare;

            SettingsDataObjects.Clear();
            var readDataObjectsResponse = await PhysicalDeviceViewModel.RenlanixService.ReadDataObjectsAsync(DataObjectType.RAM);
            if (readDataObjectsResponse.Error)
            {
                Error = true;
                IsBusy = false;
                return;
            }

            foreach (var persistentDataObject in SourceDataset.Parameter)
            {
                if (CheckDataObjects.Any(x => x.DataObject.ID == persistentDataObject.Id))
                {
                    continue;
                }

                // GetRenlanix receives the ID straight from the file, so each parameter in the
                // file must exist in the loaded definition.
                var dataObject = _definitionService.DataObjectRepositoryRenlanix.GetRenlanix(persistentDataObject.Id);

                // The file value is applied to a copy, not to the repository object, which keeps
                // holding the device value read from RAM. Both are then turned into strings in the
                // same format before comparison.
                var cloneDataObject = dataObject.CloneWithInitialProperties();
                cloneDataObject.ValueAbstract.SetValueBase(persistentDataObject.Value, OriginOfValue.Client);

                var checkDataObject = new CloneDataObjectWrapper(dataObject)
                {
                    CloneFileRawValue = cloneDataObject.ValueAbstract.GetValueAsString(),
                    CloneFileUiValue = cloneDataObject.ValueAbstract.DisplayValue,
                    IsEqual = cloneDataObject.ValueAbstract.GetValueAsString() == dataObject.ValueAbstract.GetValueAsString()
                };

                SettingsDataObjects.Add(checkDataObject);
            }

            EqualSettingsCount = SettingsDataObjects.Count(x => x.IsEqual == true);
            DifferentSettingsCount = SettingsDataObjects.Count(x => x.IsEqual == false);
            CompareResultString = SoftwareTexts.T_CloneDevice_CompareSettingsResultBeforeCloning
                .Replace("$EQUALSETTINGSCOUNT$", EqualSettingsCount.ToString(CultureInfo.CurrentUICulture))
                .Replace("$DIFFERENTSETTINGSCOUNT$", DifferentSettingsCount.ToString(CultureInfo.CurrentUICulture));

            SettingsCompared = true;
            IsBusy = false;
        }

        /// <summary>
        /// For each check parameter, finds the entry with the same ID in the clone file and
        /// converts its value through a copy of the data object. The result is compared with the
        /// device value. Prerequisites hold only if every check parameter was found and matched and
        /// the definition versions are equal.
        /// </summary>
        private void CompareWithCloneFile()
        {
            foreach (var checkedDataObject in CheckDataObjects)
            {
                // Results are cleared first, so a parameter missing from the file ends with
                // IsEqual null. That counts as not fulfilled.
                checkedDataObject.CloneFileUiValue = null;
                checkedDataObject.IsEqual = null;
                // SingleOrDefault throws if the file lists the same ID more than once.
                var cloneFileDataObject = SourceDataset.Parameter.SingleOrDefault(x => x.Id == checkedDataObject.DataObject.ID);
                if (cloneFileDataObject != null)
                {
                    var persistentCloneDataObject = checkedDataObject.DataObject.CloneWithInitialProperties();
                    persistentCloneDataObject.ValueAbstract.SetValueBase(cloneFileDataObject.Value, OriginOfValue.Client);
                    checkedDataObject.CloneFileUiValue = persistentCloneDataObject.ValueAbstract.DisplayValue;
                    checkedDataObject.IsEqual = persistentCloneDataObject.ValueAbstract.GetValueAsString() == checkedDataObject.DataObject.ValueAbstract.GetValueAsString();
                }
            }

            PrerequisitesFulfilled = CheckDataObjects.All(x => x.IsEqual == true) && DeviceAndLocalDataDefinitionEqual;
        }

        /// <summary>
        /// Builds a new dataset from the connected device. Header data comes from the device info
        /// service. Then come the check parameter values, followed by every menu parameter with
        /// WriteLevel at or below Planer, in ascending ID order. All values come from one RAM read.
        /// Earlier save state, path and dataset are cleared first.
        /// </summary>
        private async void FetchCurrentActuatorConfiguration()
        {
            CloneFileSaved = false;
            Error = false;
            SourceDataset = null;
            CloneFilePath = null;

            IsBusy = true;
            BusyMessage = SoftwareTexts.T_CloneDevice_FetchCurrentActuatorConfiguration;

            // Ordering by ID fixes the parameter order in the saved file. Only parameters writable
            // at Planer level or below are stored.
            var menuItemDataObjects = _definitionService.MenuRepositoryRenlanix.GetAllMenuDataObjects(false)
                                                          .Where(x => x.WriteLevel <= (int) Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.AccessType.Planer)
                                                          .OrderBy(x => x.ID)
                                                          .ToList();
            var dataset = new FileDatasetRenlanix
            {
                Version = PhysicalDeviceViewModel.RenlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString,
                Timestamp = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture),
                DeviceType = (ushort) PhysicalDeviceViewModel.RenlanixDeviceInfoService.ProductVariant.ProductType,
                DeviceTypeSpecified = true,
                Name = PhysicalDeviceViewModel.RenlanixDeviceInfoService.ProductVariant.ProductType.ToString(),
                Description = string.Empty
            };
            // The variant is written only when the product variant has one, and the matching
            // Specified flag tells the serializer to include it.
            if (PhysicalDeviceViewModel.RenlanixDeviceInfoService.DefinitionService.ProductVariant.Variant.HasValue)
            {
                dataset.DeviceVariant = PhysicalDeviceViewModel.RenlanixDeviceInfoService.DefinitionService.ProductVariant.Variant.Value;
                dataset.DeviceVariantSpecified = true;
            }
            var parameter = new List<FileDataObjectValueRenlanix>();

            AppResponseReadDataObjects dataObjectsResponse = await PhysicalDeviceViewModel.RenlanixService.ReadDataObjectsAsync(DataObjectType.RAM);
            if (dataObjectsResponse.Error)
            {
                Error = true;
            }
            else
            {
                // Check parameters come first, taking the values held by their data objects. Menu
                // entries with the same ID are then skipped, so no ID appears twice.
                foreach (var checkedDataObject in CheckDataObjects)
                {
                    parameter.Add(new FileDataObjectValueRenlanix(checkedDataObject.DataObject.ID, checkedDataObject.DataObject.ValueAbstract.GetValueAsString()));
                }

                for (int i = 0; i < menuItemDataObjects.Count; i++)
                {
                    var menuItemDataObject = menuItemDataObjects[i];
                    if (parameter.Any(x => x.Id == menuItemDataObject.ID))
                    {
                        continue;
                    }

                    // A menu parameter missing from the RAM response is reported and sets Error,
                    // but the loop continues. The dataset is still assigned, and Error then keeps
                    // SaveCloneFileCommand disabled.
                    var dataObjectInDeviceResponse = dataObjectsResponse.DataObjects.SingleOrDefault(x => x.ID == menuItemDataObject.ID);
                    if (dataObjectInDeviceResponse == null)
                    {
                        MessageBoxEx.ShowError(View, SoftwareTexts.T_CloneDevice_ParameterNotFound.Replace("$OBJECTID$", menuItemDataObject.ID));
                        Error = true;
                    }
                    else
                    {
                        parameter.Add(new FileDataObjectValueRenlanix(menuItemDataObject.ID, dataObjectInDeviceResponse.ValueAbstract.GetValueAsString()));

                        // Progress uses decimal arithmetic rounded to one place, for example i = 0
                        // of 3 items gives 33.3. It is formatted with the current culture.
                        var progress = Math.Round(100 * ((decimal) i + 1) / menuItemDataObjects.Count, 1);
                        BusyMessage = SoftwareTexts.T_CloneDevice_BusyMessageReadingParametersProgress.Replace("$PROGRESS$", progress.ToString("F1"));
                    }
                }

                dataset.Parameter = parameter;
                SourceDataset = dataset;
            }

            IsBusy = false;
        }

        /// <summary>
        /// Asks for a path, defaulting to clonefile.cln in the user's personal folder, and writes
        /// SourceDataset there as XML. On success it records the path and the confirmation text. A
        /// cancelled dialog changes nothing.
        /// </summary>
        private void SaveCloneFile()
        {
            var filePath = "clonefile.cln";
            var dialogSettings = new FileDialogSettings(
                Environment.SpecialFolder.Personal,
                FILE_OPEN_SAVE_KEY,
                FileExtensionType.Cln,
                SoftwareTexts.T_CloneDevice_SaveCloneFileTitle);
            if (SaveFileDialogEx.ShowDialog(ref filePath, dialogSettings))
            {
                try
                {
                    // An existing file that another process holds is reported and left untouched.
                    // Nothing is written and CloneFileSaved keeps its previous value.
                    if (System.IO.File.Exists(filePath) && FileHelper.IsFileInUse(new System.IO.FileInfo(filePath)))
                    {
                        string message = SoftwareTexts.T_SnapshotAnalyzer_AccessToFileSELECTEDPATHIsNotPo_4443.Replace("$SELECTEDPATH$", "'" + filePath + "'");
                        MessageBoxEx.Show(System.Windows.Application.Current.MainWindow, message, SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    XmlHelper.SerializeObject(SourceDataset, filePath);
                    CloneFilePath = filePath;
                    CloneFileSaved = true;
                    CloneFileSavedText = SoftwareTexts.T_CloneDevice_CloneFileSuccessfullySavedText.Replace("$FILENAME$", filePath);
                }
                catch (Exception e)
                {
                    // Any failure while writing is shown with its message. CloneFileSaved and
                    // CloneFilePath are then left unchanged.
                    MessageBoxEx.ShowError(View, SoftwareTexts.T_CloneDevice_ErrorWhileSavingCloneFileMessage.Replace("$ERROR$", e.Message));
                }
            }
        }

        /// <summary>
        /// Loads a clone file into SourceDataset and jumps to page 4, which rechecks the connected
        /// device and compares it with the file. A cancelled dialog leaves the current dataset as
        /// it was.
        /// </summary>
        private void OpenCloneFile()
        {
            CloneFileOpened = false;
            string filePath = null;
            var dialogSettings = new FileDialogSettings(
                Environment.SpecialFolder.Personal,
                FILE_OPEN_SAVE_KEY,
                FileExtensionType.Cln,
                SoftwareTexts.T_CloneDevice_OpenCloneFileHeader);
            if (OpenFileDialogEx.ShowDialog(ref filePath, dialogSettings))
            {
                try
                {
                    // If deserializing fails, SourceDataset keeps its previous value and the page
                    // does not change.
                    SourceDataset = XmlHelper.DeserializeObject<FileDatasetRenlanix>(filePath);
                    // If page 4 is already selected, the setter returns early and the check and
                    // comparison do not run again for the new file. Otherwise CloneFileOpened is
                    // set on the next line, before the asynchronous check has finished.
                    SelectedPageIndex = 4;
                    CloneFileOpened = true;
                }
                catch (Exception e)
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.T_CloneDevice_ErrorWhileOpeningCloneFile.Replace("$ERROR$", e.Message));
                }
            }
        }

        #endregion
    }
}
