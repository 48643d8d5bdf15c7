/*
 * Drives a window that compares dataset files side by side: one grid row per data object and one
 * column per loaded dataset, plus optional columns for definition attributes. Datasets come in
 * through AddDevice, OpenDatasetImpl or CreateNewDatasetFromSelection, and each of these ends in
 * AddDataset. AddDataset appends to Datasets and calls AddColumn, which adds any missing rows,
 * re-sorts them and appends one cell per row. CloseDataset reverses this by removing the cell at
 * the dataset's index and renumbering the later columns, because a dataset's position in Datasets
 * must equal its index in each row's Values list, which the column paths Values[i].Value bind to.
 * Filtering, best-fit sizing and device creation are only requested here, by messages sent through
 * the MvvmLight default messenger.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.DataDefinition.Renlanix;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using ObjectPrefixes = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.ObjectPrefixes;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public class DatasetDiffViewModel : BaseWindowViewModel
    {
        #region Fields
        
        private readonly CDT2Settings _cdt2Settings;
        
        /// <summary>
        /// Service passed to the constructor. Its definitions supply the master rows in
        /// LoadDataObjects, the localized texts in GetDataObjectText and the definition service for
        /// datasets built from a selection.
        /// </summary>
        private readonly RenlanixDeviceInfoService _renlanixDeviceInfoService;
        
        /// <summary>
        /// Gets a path added both when a dataset is opened and when one is saved under a new name.
        /// </summary>
        private readonly RecentFilesService _recentFilesService;
        
        /// <summary>
        /// Any PropertyChanged on this object refreshes the grid filter; the handler is attached in
        /// the constructor and detached in OnViewClosed.
        /// </summary>
        private readonly IUserInfoManager _userInfoManager;

        /// <summary>
        /// Assigned only in LoadDataObjects: all parameter definitions of the constructor's
        /// service, sorted by the numeric part of their id.
        /// </summary>
        private IList<Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix> _parameter;

        /// <summary>
        /// Assigned only in LoadDataObjects. AddColumn passes it on for the newly added dataset's
        /// cells, where it is searched whenever an enum value refers to a process data object, so
        /// it should be loaded before datasets are added.
        /// </summary>
        private IList<Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix> _procData;

        /// <summary>
        /// Public, static and mutable identifier list, shared by every instance. CreateDatasetRow
        /// uses it to set IsDeviceSpecific, and CreateNewDatasetFromSelection uses it to leave
        /// these parameters out of a new dataset.
        /// </summary>
        public static List<string> DeviceSpecificParameters = new List<string>
        {
            Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.SDTF_6),
            Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.SCTF_6), 
            Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PCT_6), 
            Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.TSA),
            Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.OC),
            Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.OCA),
            Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.MAG_TYM)
        };
        /// <summary>
        /// The same key is passed to the open and the save dialog settings, so both dialogs use one
        /// shared settings entry.
        /// </summary>
        private readonly string _fileOpenSaveKey = "DatasetOpenDiff";

        /// <summary>
        /// Cell text used when a dataset's definitions know the object but the dataset file holds
        /// no value for it; the cell's raw value is then null.
        /// </summary>
        internal const string NotFoundInDataset = "---";
        
        /// <summary>
        /// Cell text used when the dataset's own definition repository has no object with the row's
        /// id; the raw value is then null.
        /// </summary>
        internal const string NotFoundInDataDefinitions = "NOT FOUND IN DATADEFINITIONS";

        private DatasetFilterMode _selectedDatasetFilterMode;

        private bool _parametersOnly;

        private bool _lnkNoPbInOnly;

        private bool _showName;

        private bool _showDescription;

        private bool _showMin;

        private bool _showMax;

        private bool _showDefaultValue;

        private bool _showScaleFactor;

        private bool _showUnit;

        private bool _showOrderSpecific;

        private bool _showDeviceSpecific;

        private bool _showDataType;

        private bool _canCompare;

        private bool _canSetValuesInConnectedDevice;

        private int _visibleRowCount;

        private bool _highlightDifferentValues;

        private bool _considerDefaultValues;

        private bool _masterOnly;

        private bool _initializedValuesOnly;

        private bool _hideRowsDataObjectNotFound;

        private string _filterCountString;
        #endregion

        #region Constructors
        
        /// <summary>
        /// Parameterless constructor for the designer only; outside design mode it throws at once,
        /// so runtime code must use the constructor that takes the services.
        /// </summary>
        public DatasetDiffViewModel()
        {
            if (!IsInDesignModeStatic) { throw new InvalidOperationException("this constructor is for design time purposes only"); }
        }
        
        /// <summary>
        /// Wires the services, commands and collections, then sets the initial display options.
        /// Each option setter with a changed value sends an UpdateFilter message during
        /// construction.
        /// </summary>
        public DatasetDiffViewModel(CDT2Settings cdt2Settings, RenlanixDeviceInfoService renlanixDeviceInfoService, IUserInfoManager userInfoManager, RecentFilesService recentFilesService)
        {
            _cdt2Settings = cdt2Settings;
            _renlanixDeviceInfoService = renlanixDeviceInfoService;
            _recentFilesService = recentFilesService;
            _userInfoManager = userInfoManager;
            // The handler refilters on every property change of the user info manager, not only on
            // level changes, so any change there triggers a filter update.
            _userInfoManager.PropertyChanged += UserInfoManagerOnDeviceUserLevelChanged;

            OpenDatasetCommand = new RelayCommand(OpenDataset);
            SaveAsNewDatasetCommand = new RelayCommand<UserDatasetExt>(SaveAsNewDataset);
            SetValuesInConnectedDeviceCommand = new RelayCommand<UserDatasetExt>(SetValuesInConnectedDevice);
            CloseDatasetCommand = new RelayCommand<UserDatasetExt>(CloseDataset);
            CreateNewOfflineDeviceFromDatasetCommand = new RelayCommand<UserDatasetExt>(CreateNewOfflineDeviceFromDataset);
            // The can-execute lambda reads SelectedDatasetRows lazily, so it may be created before
            // that collection is assigned a few lines below.
            CreateNewDatasetFromSelectionCommand = new RelayCommand(CreateNewDatasetFromSelection, () => SelectedDatasetRows.Any());
            Rows = new ObservableCollectionEx<DatasetRow>();
            Columns = new ObservableCollection<Column>();
            SelectedDatasetRows = new ObservableCollectionEx<DatasetRowValue>();
            Datasets = new ObservableCollection<UserDatasetExt>();
            // Datasets must exist before anything calls UpdateCanCompare or
            // UpdateFilterCountString, since both read its Count.
            Datasets.CollectionChanged += DatasetsOnCollectionChanged;
            // Subscribes to the locator's device list so CanSetValuesInConnectedDevice follows
            // devices being added or removed; OnViewClosed removes this subscription.
            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.PhysicalDeviceViewModels.CollectionChanged += PhysicalDevicesOnCollectionChanged;

            // ShowDefaultValue = false and ConsiderDefaultValues = false match the fields' default
            // values, so those setters return at their equality check and do nothing. The other
            // assignments change the value and send a filter message.
            ShowName = true;
            ShowDescription = true;
            ShowDefaultValue = false;
            HighlightDifferentValues = true;
            ConsiderDefaultValues = false;
            MasterOnly = true;
            InitializedValuesOnly = true;
            ShowDeviceSpecific = true;
            SelectedDatasetFilterMode = DatasetFilterMode.All;

            // Sets CanSetValuesInConnectedDevice once for the devices already present. The handler
            // ignores the null event args and returns early while the locator is not initialized.
            PhysicalDevicesOnCollectionChanged(this, null);
        }
        #endregion

        #region Events
        
        /// <summary>
        /// Raised through InvokeDataObjectsLoaded after LoadDataObjects has placed the master rows
        /// into Rows.
        /// </summary>
        public event EventHandler DataObjectsLoaded;
        #endregion

        #region Commands

        public RelayCommand OpenDatasetCommand { get; }
        
        public RelayCommand<UserDatasetExt> CloseDatasetCommand { get; }

        public RelayCommand<UserDatasetExt> SaveAsNewDatasetCommand { get; }

        public RelayCommand<UserDatasetExt> SetValuesInConnectedDeviceCommand { get; }

        public RelayCommand CreateNewDatasetFromSelectionCommand { get; }

        public RelayCommand<UserDatasetExt> CreateNewOfflineDeviceFromDatasetCommand { get; }

        #endregion

        #region Properties

        /// <summary>
        /// Grid rows, one per data object. Each row's Values list holds one cell per dataset, in
        /// the same order as Datasets.
        /// </summary>
        public ObservableCollectionEx<DatasetRow> Rows { get; }

        /// <summary>
        /// Fixed attribute columns first, then one column per dataset; dataset columns bind by
        /// index into each row's Values.
        /// </summary>
        public ObservableCollection<Column> Columns { get; }

        /// <summary>
        /// Loaded datasets in column order. Any add or remove recomputes CanCompare and the count
        /// text through DatasetsOnCollectionChanged.
        /// </summary>
        public ObservableCollection<UserDatasetExt> Datasets { get; }

        /// <summary>
        /// The setters below follow one pattern: return when the value is unchanged, store it,
        /// raise PropertyChanged, then request a refilter. The equality check keeps repeated
        /// assignments from sending more filter messages.
        /// </summary>
        public DatasetFilterMode SelectedDatasetFilterMode
        {
            get => _selectedDatasetFilterMode;
            set
            {
                if (value == _selectedDatasetFilterMode)
                {
                    return;
                }

                _selectedDatasetFilterMode = value;
                RaisePropertyChanged(nameof(SelectedDatasetFilterMode));
                UpdateFilter();
            }
        }

        public bool ParametersOnly
        {
            get => _parametersOnly;
            set
            {
                if (value == _parametersOnly)
                {
                    return;
                }

                _parametersOnly = value;
                RaisePropertyChanged(nameof(ParametersOnly));
                UpdateFilter();
            }
        }

        public bool LnkNoPbInOnly
        {
            get => _lnkNoPbInOnly;
            set
            {
                if (value == _lnkNoPbInOnly)
                {
                    return;
                }

                _lnkNoPbInOnly = value;
                RaisePropertyChanged(nameof(LnkNoPbInOnly));
                UpdateFilter();
            }
        }

        public bool ShowName
        {
            get => _showName;
            set
            {
                if (value == _showName)
                {
                    return;
                }

                _showName = value;
                RaisePropertyChanged(nameof(ShowName));
                UpdateFilter();
            }
        }

        public bool ShowDescription
        {
            get => _showDescription;
            set
            {
                if (value == _showDescription)
                {
                    return;
                }

                _showDescription = value;
                RaisePropertyChanged(nameof(ShowDescription));
                UpdateFilter();
            }
        }

        public bool ShowMin
        {
            get => _showMin;
            set
            {
                if (value == _showMin)
                {
                    return;
                }

                _showMin = value;
                RaisePropertyChanged(nameof(ShowMin));
                UpdateFilter();
            }
        }

        public bool ShowMax
        {
            get => _showMax;
            set
            {
                if (value == _showMax)
                {
                    return;
                }

                _showMax = value;
                RaisePropertyChanged(nameof(ShowMax));
                UpdateFilter();
            }
        }

        /// <summary>
        /// Besides refiltering, this also recomputes CanCompare, because a single dataset can be
        /// compared against the default value column.
        /// </summary>
        public bool ShowDefaultValue
        {
            get => _showDefaultValue;
            set
            {
                if (value == _showDefaultValue)
                {
                    return;
                }

                _showDefaultValue = value;
                RaisePropertyChanged(nameof(ShowDefaultValue));
                UpdateCanCompare();
                UpdateFilter();
            }
        }

        public bool ShowScaleFactor
        {
            get => _showScaleFactor;
            set
            {
                if (value == _showScaleFactor)
                {
                    return;
                }

                _showScaleFactor = value;
                RaisePropertyChanged(nameof(ShowScaleFactor));
                UpdateFilter();
            }
        }

        public bool ShowUnit
        {
            get => _showUnit;
            set
            {
                if (value == _showUnit)
                {
                    return;
                }

                _showUnit = value;
                RaisePropertyChanged(nameof(ShowUnit));
                UpdateFilter();
            }
        }

        public bool ShowOrderSpecific
        {
            get => _showOrderSpecific;
            set
            {
                if (value == _showOrderSpecific)
                {
                    return;
                }

                _showOrderSpecific = value;
                RaisePropertyChanged(nameof(ShowOrderSpecific));
                UpdateFilter();
            }
        }

        public bool ShowDeviceSpecific
        {
            get => _showDeviceSpecific;
            set
            {
                if (value == _showDeviceSpecific)
                {
                    return;
                }

                _showDeviceSpecific = value;
                RaisePropertyChanged(nameof(ShowDeviceSpecific));
                UpdateFilter();
            }
        }

        public bool ShowDataType
        {
            get => _showDataType;
            set
            {
                if (value == _showDataType)
                {
                    return;
                }

                _showDataType = value;
                RaisePropertyChanged(nameof(ShowDataType));
                UpdateFilter();
            }
        }

        /// <summary>
        /// Derived in UpdateCanCompare; setting it does not refilter.
        /// </summary>
        public bool CanCompare
        {
            get => _canCompare;
            set
            {
                if (value == _canCompare)
                {
                    return;
                }

                _canCompare = value;
                RaisePropertyChanged(nameof(CanCompare));
            }
        }

        /// <summary>
        /// Set from the count of connected physical devices; it does not refilter.
        /// </summary>
        public bool CanSetValuesInConnectedDevice
        {
            get => _canSetValuesInConnectedDevice;
            set
            {
                if (value == _canSetValuesInConnectedDevice)
                {
                    return;
                }

                _canSetValuesInConnectedDevice = value;
                RaisePropertyChanged(nameof(CanSetValuesInConnectedDevice));
            }
        }

        /// <summary>
        /// Pushed from outside; each change rebuilds the visible/total count text.
        /// </summary>
        public int VisibleRowCount
        {
            get => _visibleRowCount;
            set
            {
                if (value == _visibleRowCount)
                {
                    return;
                }

                _visibleRowCount = value;
                RaisePropertyChanged(nameof(VisibleRowCount));
                UpdateFilterCountString();
            }
        }

        /// <summary>
        /// Pure display option: unlike most toggles here, it sends no filter message.
        /// </summary>
        public bool HighlightDifferentValues
        {
            get => _highlightDifferentValues;
            set
            {
                if (value == _highlightDifferentValues)
                {
                    return;
                }

                _highlightDifferentValues = value;
                RaisePropertyChanged(nameof(HighlightDifferentValues));
            }
        }

        public bool ConsiderDefaultValues
        {
            get => _considerDefaultValues;
            set
            {
                if (value == _considerDefaultValues)
                {
                    return;
                }

                _considerDefaultValues = value;
                RaisePropertyChanged(nameof(ConsiderDefaultValues));
                UpdateFilter();
            }
        }

        public bool MasterOnly
        {
            get => _masterOnly;
            set
            {
                if (value == _masterOnly)
                {
                    return;
                }

                _masterOnly = value;
                RaisePropertyChanged(nameof(MasterOnly));
                UpdateFilter();
            }
        }

        public bool InitializedValuesOnly
        {
            get => _initializedValuesOnly;
            set
            {
                if (value == _initializedValuesOnly)
                {
                    return;
                }

                _initializedValuesOnly = value;
                RaisePropertyChanged(nameof(InitializedValuesOnly));
                UpdateFilter();
            }
        }

        public bool HideRowsDataObjectNotFound
        {
            get => _hideRowsDataObjectNotFound;
            set
            {
                if (value == _hideRowsDataObjectNotFound)
                {
                    return;
                }

                _hideRowsDataObjectNotFound = value;
                RaisePropertyChanged(nameof(HideRowsDataObjectNotFound));
                UpdateFilter();
            }
        }

        /// <summary>
        /// Fills both placeholders in the localized template. For example, 12 visible rows out of
        /// 40 rows put "12" in place of $VISIBLE_COUNT$ and "40" in place of $TOTAL_COUNT$. It runs
        /// on VisibleRowCount changes and Datasets changes, not when Rows changes on its own.
        /// </summary>
        private void UpdateFilterCountString()
        {
            FilterCountString = SoftwareTexts.T_DatasetDiffViewModel_VisibleCountFromTotalCount
                .Replace("$VISIBLE_COUNT$", VisibleRowCount.ToString())
                .Replace("$TOTAL_COUNT$", Rows.Count.ToString());
        }

        public string FilterCountString
        {
            get => _filterCountString;
            set
            {
                if (value == _filterCountString)
                {
                    return;
                }

                _filterCountString = value;
                RaisePropertyChanged(nameof(FilterCountString));
            }
        }

        /// <summary>
        /// Selected grid cells; they are the source of CreateNewDatasetFromSelection and enable its
        /// command when non-empty.
        /// </summary>
        public ObservableCollectionEx<DatasetRowValue> SelectedDatasetRows { get; }

        /// <summary>
        /// Set from outside with no change notification; CreateNewDatasetFromSelection refuses to
        /// run while it is true.
        /// </summary>
        public bool MoreThanoneCellPerRowSelected { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Builds an unsaved in-memory dataset from a device's current state and adds it as a new
        /// column. Process data always take the current value and read status; parameters take
        /// default values when loadDefaults is true and current values otherwise.
        /// </summary>
        public void AddDevice(RenlanixDeviceInfoService renlanixDeviceInfoService, string header = null, bool loadDefaults = false)
        {
            var dataObjectValues = renlanixDeviceInfoService.DefinitionService.DataObjectRepository.GetAll(DataObjectType.Parameter);
            var procDataDataObjectValues = renlanixDeviceInfoService.DefinitionService.DataObjectRepository.GetAll(DataObjectType.ProcData);

            // The timestamp is UTC formatted with the invariant culture, so it does not depend on
            // the user's locale; the same format is used when saving and when building from a
            // selection.
            var dataset = new FileDatasetRenlanix
            {
                Version = renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString,
                Timestamp = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture),
                DeviceType = (ushort)renlanixDeviceInfoService.ProductVariant.ProductType,
                DeviceTypeSpecified = true,
                Name = renlanixDeviceInfoService.ProductVariant.ToString(),
                Description = string.Empty,
                ProcData = procDataDataObjectValues.Select(x => new FileDataObjectValueRenlanix
                {
                    Id = x.ID,
                    Value = x.ValueAbstract.GetValueAsString(),
                    Status = x.ReadStatusByte
                }).ToList()
            };
            // Variant is nullable, so the variant is written and flagged as specified only when
            // the product variant has one; otherwise both keep their defaults.
            if (renlanixDeviceInfoService.DefinitionService.ProductVariant.Variant != null)
            {
                dataset.DeviceVariant = renlanixDeviceInfoService.DefinitionService.ProductVariant.Variant.Value;
                dataset.DeviceVariantSpecified = true;
            }
            
            // Parameter values carry no Status, unlike the process data values built above.
            if (loadDefaults)
            {
                dataset.Parameter = dataObjectValues.Select(x => new FileDataObjectValueRenlanix
                {
                    Id = x.ID,
                    Value = x.ValueAbstract.GetValueDefaultAsString()
                }).ToList();
            }
            else
            {
                dataset.Parameter = dataObjectValues.Select(x => new FileDataObjectValueRenlanix
                {
                    Id = x.ID,
                    Value = x.ValueAbstract.GetValueAsString()
                }).ToList();
            }

            // These two lookups use the null-conditional operator, so a missing object gives a
            // null part in the generated file name instead of an exception.
            var dataObjectNode = renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.TSA));
            var subDataObjectNode = renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.OCA));
            // With a non-empty header the header is the file name. Otherwise the values of the two
            // objects are joined with "_" and the Cdf extension is appended; a missing object adds
            // an empty string, since string concatenation treats null as empty, giving for example
            // "X_" plus the extension.
            var dataObject = new UserDatasetExt
            {
                UserDataset = dataset,
                RenlanixDeviceInfoService = renlanixDeviceInfoService,
                Saved = false,
                FileName = !string.IsNullOrEmpty(header) ? header : dataObjectNode?.ValueAbstract.GetValueAsString() + "_" + subDataObjectNode?.ValueAbstract.GetValueAsString() + FileExtensions.GetDotExtension(FileExtensionType.Cdf)
            };

            AddDataset(dataObject);
            // Busy is cleared only after AddDataset has built the column and cells.
            IsBusy = false;
        }

        /// <summary>
        /// Only requests the offline device by message; Online = false separates this from
        /// SetValuesInConnectedDevice, which sends the same message type.
        /// </summary>
        private void CreateNewOfflineDeviceFromDataset(UserDatasetExt dataset)
        {
            Messenger.Default.Send(new DatasetDiffNewDeviceMessage { UserDataset = dataset, Online = false});
        }

        private void PhysicalDevicesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Until the locator finishes initialization its MainViewModel chain may not be usable,
            // so the flag is left unchanged.
            if (!ViewModelLocator.Instance.InitCompleted)
            {
                return;
            }

            CanSetValuesInConnectedDevice = ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.PhysicalDeviceViewModels.Any();
        }

        /// <summary>
        /// Refuses a dataset with a null or empty parameter list and shows an error; otherwise it
        /// requests an online device with this dataset by message.
        /// </summary>
        private void SetValuesInConnectedDevice(UserDatasetExt dataset)
        {
            if (dataset.UserDataset.Parameter == null || !dataset.UserDataset.Parameter.Any())
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_DatasetDiff_DatasetContainsNoParameters);
                return;
            }

            Messenger.Default.Send(new DatasetDiffNewDeviceMessage { UserDataset = dataset, Online = true});
        }

        /// <summary>
        /// Keeps CanCompare and the count text in step with the number of datasets on every add,
        /// remove or reset.
        /// </summary>
        private void DatasetsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateCanCompare();
            UpdateFilterCountString();
        }

        private void UpdateCanCompare()
        {
            // Since && binds tighter than ||, this reads: at least two datasets, or exactly one
            // while the default value column is shown. For example, 1 dataset with
            // ShowDefaultValue false gives false, and 0 datasets always gives false.
            CanCompare = Datasets.Count > 1 || Datasets.Count == 1 && ShowDefaultValue;
        }

        /// <summary>
        /// Rebuilds every column from scratch: the fixed attribute columns, then one column per
        /// dataset already in Datasets, with index i matching Datasets[i].
        /// </summary>
        private void LoadColumns()
        {
            Columns.Clear();
            // The id column has no IsVisiblePath and therefore no toggle.
            Columns.Add(new Column
            {
                FieldName = nameof(DatasetRow.DataObjectId),
                Header = SoftwareTexts.T_Journal_ObjectID_284
            });
            // IsVisiblePath holds the name of a bool property of this view model, so renaming a
            // Show... property also needs the nameof here to stay in step.
            Columns.Add(new Column
            {
                FieldName = nameof(DatasetRow.Name),
                Header = SoftwareTexts.T_Journal_Name_283,
                IsVisiblePath = nameof(ShowName)
            });
            Columns.Add(new Column
            {
                FieldName = nameof(DatasetRow.Description),
                Header = SoftwareTexts.T_SearchWindow_Description,
                IsVisiblePath = nameof(ShowDescription)
            });
            // CheckedList is the DevExpress filter popup with a check box per distinct value, used
            // for the columns with few distinct values.
            Columns.Add(new Column
            {
                FieldName = nameof(DatasetRow.Unit),
                Header = SoftwareTexts.T_TorquePivotPoints_Unit_3768,
                IsVisiblePath = nameof(ShowUnit),
                FilterPopupMode = FilterPopupMode.CheckedList
            });
            Columns.Add(new Column
            {
                FieldName = nameof(DatasetRow.DataType),
                Header = SoftwareTexts.T_Attributes_DataType_695,
                IsVisiblePath = nameof(ShowDataType),
                FilterPopupMode = FilterPopupMode.CheckedList
            });
            Columns.Add(new Column
            {
                FieldName = nameof(DatasetRow.ScaleFactor),
                Header = SoftwareTexts.T_Attributes_ScaleFactor_693,
                IsVisiblePath = nameof(ShowScaleFactor),
                FilterPopupMode = FilterPopupMode.CheckedList
            });
            Columns.Add(new Column
            {
                FieldName = nameof(DatasetRow.IsOrderSpecific),
                Header = SoftwareTexts.T_Attributes_Orderspecific_694,
                IsVisiblePath = nameof(ShowOrderSpecific)
            });
            Columns.Add(new Column
            {
                FieldName = nameof(DatasetRow.MinValue),
                Header = SoftwareTexts.T_DatasetDiffViewModel_MinValue,
                IsVisiblePath = nameof(ShowMin),
                FilterPopupMode = FilterPopupMode.CheckedList
            });
            Columns.Add(new Column
            {
                FieldName = nameof(DatasetRow.MaxValue),
                Header = SoftwareTexts.T_DatasetDiffViewModel_MaxValue,
                IsVisiblePath = nameof(ShowMax),
                FilterPopupMode = FilterPopupMode.CheckedList
            });
            Columns.Add(new Column
            {
                FieldName = nameof(DatasetRow.DefaultValue),
                Header = SoftwareTexts.T_ParameterTable_DefaultValue_428,
                IsVisiblePath = nameof(ShowDefaultValue),
                FilterPopupMode = FilterPopupMode.CheckedList
            });

            // FieldName indexes the row's Values list by the dataset's position, so the columns
            // must be created in Datasets order.
            for (var i = 0; i < Datasets.Count; i++)
            {
                var dataset = Datasets[i];
                var column = new Column
                {
                    FieldName = $"Values[{i}].Value",
                    Header = dataset.FileName,
                    IsDatasetColumn = true,
                    UserDatasetExt = dataset
                };
                Columns.Add(column);
            }
        }

        /// <summary>
        /// Rebuilds columns and master rows from the constructor's service. Definitions are read
        /// and rows built on a worker thread into a local list; after the await, the rows are added
        /// to Rows in one AddRange on the caller's synchronization context.
        /// </summary>
        public async Task LoadDataObjects()
        {
            LoadColumns();
            Rows.Clear();
            IsBusy = true;
            var rows = new List<DatasetRow>();
            // The worker only fills the local list and the two fields; it never touches Rows,
            // which is bound to the grid.
            await Task.Run(() =>
            {
                // Sorting on the numeric part of the id keeps ids in numeric order, so for example
                // id 2 comes before id 10, which a plain string sort would not do.
                _parameter = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.Parameter).OrderBy(x => DataObjectHelper.GetDataObjectId(x.ID)).ToList();
                _procData = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.ProcData).OrderBy(x => DataObjectHelper.GetDataObjectId(x.ID)).ToList();

                // Process data are passed as the lookup list for both calls, because enum defaults
                // of parameters can refer to process data objects.
                AddDataDefinition(_parameter, rows, _procData);
                AddDataDefinition(_procData, rows, _procData);
            });

            Rows.AddRange(rows);
            // Raised after Rows is filled, so handlers see the complete set of master rows.
            InvokeDataObjectsLoaded();
        }

        /// <summary>
        /// Appends one row per definition and marks it as a master row. Rows that AddColumn creates
        /// later for objects missing here are not marked this way, and AddColumn relies on that to
        /// backfill their cells.
        /// </summary>
        private void AddDataDefinition(IList<Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix> dataObjects, List<DatasetRow> rows, IList<Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix> procData)
        {
            foreach (var dataObject in dataObjects)
            {
                var newDatasetRow = CreateDatasetRow(procData, dataObject);
                newDatasetRow.IsMasterRow = true;
                rows.Add(newDatasetRow);
            }
        }

        /// <summary>
        /// Builds a row's definition columns: default value text, range, unit and scale factor,
        /// chosen by the concrete value type. Enums get a readable default, scaled values get a
        /// range, scale factor and unit, and all other types only get their raw default.
        /// </summary>
        private DatasetRow CreateDatasetRow(IList<Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix> procData, Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix dataObject)
        {
            string defaultValueString = null;
            string minValue = "";
            string maxValue = "";
            // Scale factor 1 is kept for every value type except scaled values.
            decimal scaleFactor = 1M;
            switch (dataObject.ValueAbstract)
            {
                case Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueEnum dataObjectValueEnum:
                    {
                        // Convert.ToUInt16 throws when the default string is not a whole number
                        // between 0 and 65535.
                        if (dataObjectValueEnum.HasDefaultValue)
                        {
                            var defaultValueAsUshort = Convert.ToUInt16(dataObjectValueEnum.GetValueDefaultAsString());
                            var selectableValueListItem = dataObjectValueEnum.GetItemDefault();
                            // A default value with no matching list item is shown as an error text
                            // in the cell instead of throwing.
                            if (selectableValueListItem == null)
                            {
                                defaultValueString = "ERROR: ITEM WITH VALUE '" + dataObjectValueEnum.GetValueDefaultAsString() + "' NOT FOUND IN LIST";
                            }
                            else if (selectableValueListItem.ValueListItem is ValueListItemDataObject)
                            {
                                // For items that refer to data objects, value 0 is shown with a
                                // fixed object's name and the "(PZD_0)" suffix instead of being
                                // looked up in procData.
                                if (defaultValueAsUshort == 0)
                                {
                                    defaultValueString = GetDataObjectText("PZD_372", TextType.Name) + " (PZD_0)";
                                }
                                else
                                {
                                    // Single throws when no process data object, or more than one,
                                    // has the identifier made from the number.
                                    var dataObjectParameter = procData.Single(x => x.ID == DataObjectHelper.GetPZDIdentifier(defaultValueAsUshort));
                                    defaultValueString = GetDataObjectText(dataObjectParameter.ID, TextType.Name) + " (" + dataObjectParameter.ID + ")";
                                }
                            }
                            else
                            {
                                // Plain list items are shown as item name plus number; for
                                // example, default 3 with an item named "Off" gives "Off (3)".
                                defaultValueString = $"{GetDataObjectText(selectableValueListItem.ValueListItem.ID, TextType.Name)} ({defaultValueAsUshort})";
                            }
                        }
                        break;
                    }
                case Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled dataObjectValueScaled:
                    // Min and max are converted with the current culture, so decimal separators
                    // follow the user's locale.
                    minValue = dataObjectValueScaled.ValueMin.ToString();
                    maxValue = dataObjectValueScaled.ValueMax.ToString();
                    if (dataObject.ValueAbstract.HasDefaultValue)
                    {
                        defaultValueString = dataObjectValueScaled.GetValueDefaultAsString();
                    }
                    
                    scaleFactor = dataObjectValueScaled.ScaleFactor;
                    break;
                // Any other value type gets neither range nor unit; only its raw default string,
                // if it has one.
                default:
                    if (dataObject.ValueAbstract.HasDefaultValue)
                    {
                        defaultValueString = dataObject.ValueAbstract.GetValueDefaultAsString();
                    }

                    break;
            }

            // A missing default becomes an empty string, so DefaultValue is never null.
            var defaultValue = defaultValueString ?? string.Empty;
            // Unit is set only for scaled values; the as-cast gives null for every other type.
            return new DatasetRow
            {
                DataObjectId = dataObject.ID,
                Name = GetDataObjectText(dataObject.ID, TextType.Name),
                Description = GetDataObjectText(dataObject.ID, TextType.DescriptionShort),
                DefaultValue = defaultValue,
                DataType = dataObject.DataType,
                MinValue = minValue,
                MaxValue = maxValue,
                Unit = (dataObject.ValueAbstract as DataObjectValueScaled)?.UnitString,
                ScaleFactor = scaleFactor,
                DataObject = dataObject,
                IsDeviceSpecific = DeviceSpecificParameters.Contains(dataObject.ID)
            };
        }

        /// <summary>
        /// Texts always use the alternative text type of the constructor's product type, even for
        /// rows and cells that come from other datasets.
        /// </summary>
        private string GetDataObjectText(string objectId, TextType textType)
        {
            return LocalizationService.Instance.GetDataObjectText(objectId, textType, TextHelper.GetAlternativeTextType(_renlanixDeviceInfoService.DefinitionService.ProductVariant.ProductType));
        }

        /// <summary>
        /// Detaches both handlers so the user manager and the device list stop calling into this
        /// view model after the window has closed.
        /// </summary>
        protected override void OnViewClosed()
        {
            base.OnViewClosed();
            _userInfoManager.PropertyChanged -= UserInfoManagerOnDeviceUserLevelChanged;
            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.PhysicalDeviceViewModels.CollectionChanged -= PhysicalDevicesOnCollectionChanged;
        }

        /// <summary>
        /// Any change on the user info manager sends a refilter request; the view model itself
        /// keeps no filter state.
        /// </summary>
        private void UserInfoManagerOnDeviceUserLevelChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            UpdateFilter();
        }

        /// <summary>
        /// Writes the dataset to a file chosen by the user as a new file object with a fresh
        /// timestamp, marks it saved and renames its column. Cancelling the dialog leaves
        /// everything unchanged.
        /// </summary>
        private void SaveAsNewDataset(UserDatasetExt dataset)
        {
            var fileName = dataset.FileName;
            // fileName is passed by ref, so the dialog starts from the current name and returns
            // the chosen full path.
            var success = SaveFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(Environment.SpecialFolder.Personal, _fileOpenSaveKey, FileExtensionType.Cdf));
            if (!success)
            {
                return;
            }

            // The copy always has an empty description and carries the dataset's own Parameter and
            // ProcData lists, not copies of them.
            var cdtDatasetFile = new FileDatasetRenlanix
            {
                Version = dataset.UserDataset.Version,
                Timestamp = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture),
                DeviceType = dataset.UserDataset.DeviceType,
                DeviceTypeSpecified = true,
                DeviceVariant = dataset.UserDataset.DeviceVariant,
                DeviceVariantSpecified = dataset.UserDataset.DeviceVariantSpecified,
                Name = dataset.UserDataset.Name,
                Description = string.Empty,
                Parameter = dataset.UserDataset.Parameter,
                ProcData = dataset.UserDataset.ProcData
            };
            XmlHelper.SerializeObject(cdtDatasetFile, fileName);
            dataset.Saved = true;
            // From here on FileName holds the full path, while the column header set below shows
            // only the file name.
            dataset.FileName = fileName;
            _recentFilesService.Add(fileName);

            // Single throws unless exactly one column belongs to this dataset; AddColumn creates
            // exactly one per dataset.
            var column = Columns.Single(x => x.UserDatasetExt == dataset);
            column.Header = System.IO.Path.GetFileName(fileName);
            // The index is sent so the receiver can refit only the renamed column.
            Messenger.Default.Send(new DatasetDiffBestFitColumnMessage
            {
                Index = Columns.IndexOf(column)
            });
        }
        
        /// <summary>
        /// Removes a dataset and its column while keeping every row's Values aligned with Datasets.
        /// The index is read before anything is removed, because the cells, the column and the list
        /// entry are all removed at that same position.
        /// </summary>
        private void CloseDataset(UserDatasetExt dataset)
        {
            IsBusy = true;
            var index = Datasets.IndexOf(dataset);
            // Removing the cell at the dataset's index moves later datasets' cells down by one,
            // matching the renumbering done in RemoveColumn.
            foreach (var datasetRow in Rows)
            {
                datasetRow.RemoveValueAt(index);
            }

            RemoveColumn(dataset);
            Datasets.Remove(dataset);

            // With one dataset left the filter mode is reset to All through the setter, which also
            // sends a refilter request.
            if (Datasets.Count == 1)
            {
                SelectedDatasetFilterMode = DatasetFilterMode.All;
            }

            IsBusy = false;
        }

        /// <summary>
        /// async void because it is a command handler; exceptions from the load are caught inside
        /// OpenDatasetImpl.
        /// </summary>
        private async void OpenDataset()
        {
            string filePath = null;
            var dialogResult = OpenFileDialogEx.ShowDialog(ref filePath, new FileDialogSettings(Environment.SpecialFolder.Personal, _fileOpenSaveKey, new List<FileExtensionType>
            {
                FileExtensionType.Cdf,
            }));
            if (!dialogResult)
            {
                return;
            }

            // A cancelled dialog returns before this point, so only confirmed paths are loaded.
            await OpenDatasetImpl(filePath);
        }

        /// <summary>
        /// Only paths ending in ".cdf" are accepted, in any case.
        /// </summary>
        public async Task OpenDatasetImpl(string filePath)
        {
            // Checked on the path alone, before the file is read; for example "set.CDF" passes and
            // "set.xml" shows an error and returns.
            if (!filePath.EndsWith(".cdf", StringComparison.OrdinalIgnoreCase))
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_DatasetDiff_InvalidFileFormat);
                return;
            }

            IsBusy = true;
            
            // The path goes into the recent list before deserialization, so it is listed even if
            // loading then fails.
            _recentFilesService.Add(filePath);
            try
            {
                // Deserialization and device creation both run inside the try, so a broken file or
                // a failed device creation ends in the error box.
                var dataset = XmlHelper.DeserializeObject<FileDatasetRenlanix>(filePath);
                // Each opened dataset gets its own device info service, so its cells are read
                // against its own definitions and not those of the constructor's service.
                var renlanixDeviceInfoService = await Alrinia.FX.App.CDT2.Ui.Device.Services.RenlanixDeviceInfoService.CreateAlriniaDeviceFromDataset(dataset, _userInfoManager);
                // Only the file name is kept for the column header; Saved is true because the
                // content matches the file.
                var datasetExt = new UserDatasetExt
                {
                    UserDataset = dataset,
                    FileName = System.IO.Path.GetFileName(filePath),
                    Saved = true,
                    RenlanixDeviceInfoService = renlanixDeviceInfoService
                };

                AddDataset(datasetExt);
            } catch(Exception ex)
            {
                // Busy is cleared here after a failure.
                MessageBoxEx.ShowError(ex);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Common entry point for every new dataset; the order matters because AddColumn reads the
        /// dataset's index from Datasets.
        /// </summary>
        private void AddDataset(UserDatasetExt datasetExt)
        {
            // Adding first also fires DatasetsOnCollectionChanged, updating CanCompare and the
            // count text.
            Datasets.Add(datasetExt);
            var index = AddColumn(datasetExt);

            // Asks the receiver to best-fit the new column by its index in Columns.
            Messenger.Default.Send(new DatasetDiffBestFitColumnMessage
            {
                Index = index
            });
        }

        /// <summary>
        /// Turns the selected cells into a new unsaved dataset. Parameters and process data are
        /// split by id prefix, and device-specific parameters are left out.
        /// </summary>
        private void CreateNewDatasetFromSelection()
        {
            // Each row may contribute only one selected value, otherwise the new dataset would
            // have two values for one id; the user gets an error box instead.
            if (MoreThanoneCellPerRowSelected)
            {
                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_DatasetDiffViewModel_AtLeastOneRowOnValueIsMarkedMultiple, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // A new service on the same definition service gives the new dataset its own info
            // service while keeping the definitions of the constructor's service.
            var renlanixDeviceInfoService = RenlanixDeviceInfoService.Create(_renlanixDeviceInfoService.DefinitionService);
            // Version and variant come from the new service, while device type and name come from
            // the constructor's service; the name is the product type, unlike AddDevice, which
            // uses the whole product variant.
            var dataset = new FileDatasetRenlanix
            {
                Version = renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString,
                Timestamp = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture),
                DeviceType = (ushort)_renlanixDeviceInfoService.ProductVariant.ProductType,
                DeviceTypeSpecified = true,
                Name = _renlanixDeviceInfoService.ProductVariant.ProductType.ToString(),
                Description = string.Empty,
                Parameter = SelectedDatasetRows.Where(x => x.DataObjectId.StartsWith(ObjectPrefixes.ParameterPrefixWithUnderscore) && !DeviceSpecificParameters.Contains(x.DataObjectId)).Select(x => new FileDataObjectValueRenlanix
                {
                    Id = x.DataObjectId,
                    Value = x.Value
                }).ToList(),
                ProcData = SelectedDatasetRows.Where(x => x.DataObjectId.StartsWith(ObjectPrefixes.ProcDataPrefixWithUnderscore)).Select(x => new FileDataObjectValueRenlanix
                {
                    Id = x.DataObjectId,
                    Value = x.Value,
                    Status = x.Status
                }).ToList()
            };
            // The variant is written only when the product variant has one, the same as in
            // AddDevice.
            if (renlanixDeviceInfoService.DefinitionService.ProductVariant.Variant != null)
            {
                dataset.DeviceVariant = renlanixDeviceInfoService.DefinitionService.ProductVariant.Variant.Value;
                dataset.DeviceVariantSpecified = true;
            }

            // Every dataset built from a selection gets the same fixed name until it is saved.
            var datasetExt = new UserDatasetExt
            {
                UserDataset = dataset,
                FileName = "New Dataset.cdf",
                Saved = false,
                RenlanixDeviceInfoService = renlanixDeviceInfoService
            };
            
            AddDataset(datasetExt);
        }

        /// <summary>
        /// Adds the dataset's column, adds rows for ids not yet in the grid, re-sorts all rows and
        /// appends this dataset's cell to each row. Returns the new column's position in Columns
        /// for the best-fit message.
        /// </summary>
        private int AddColumn(UserDatasetExt userDataset)
        {
            // Because AddDataset has already added the dataset, index is its final position; for
            // example the third dataset gets Values[2].Value.
            var index = Datasets.IndexOf(userDataset);
            // Only the first dataset is the master column, whose invalid values mark their rows
            // with InvalidMasterValue.
            var newDataset = index == 0;
            var column = new Column
            {
                FieldName = $"Values[{index}].Value",
                Header = userDataset.FileName,
                IsDatasetColumn = true,
                UserDatasetExt = userDataset
            };

            Columns.Add(column);
            var newColumnIndex = Columns.IndexOf(column);

            // The dataset's own process data list, used when building definition columns of newly
            // added rows.
            var procDataObjects = userDataset.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.ProcData);
            // Ids from the file that are not rows yet get a new row built from this dataset's
            // definitions; ids unknown to those definitions get no row at all.
            if (userDataset.UserDataset.Parameter != null)
            {
                foreach (var datasetDataObject in userDataset.UserDataset.Parameter)
                {
                    // SingleOrDefault throws if two rows share an id; rows are created only for
                    // ids that are not yet present, which keeps ids unique.
                    var existingRow = Rows.SingleOrDefault(x => x.DataObjectId == datasetDataObject.Id);
                    if (existingRow == null)
                    {
                        var parameterDataObject = userDataset.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(datasetDataObject.Id);
                        if (parameterDataObject != null)
                        {
                            var datasetRowExtended = CreateDatasetRow(procDataObjects, parameterDataObject);
                            Rows.Add(datasetRowExtended);
                        }
                    }
                }
            }

            // Same handling for process data; ids already added by the parameter pass are found
            // and skipped.
            if (userDataset.UserDataset.ProcData != null)
            {
                foreach (var datasetDataObject in userDataset.UserDataset.ProcData)
                {
                    var existingRow = Rows.SingleOrDefault(x => x.DataObjectId == datasetDataObject.Id);
                    if (existingRow == null)
                    {
                        var pdDataObject = userDataset.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(datasetDataObject.Id);
                        if (pdDataObject != null)
                        {
                            var datasetRowExtended = CreateDatasetRow(procDataObjects, pdDataObject);
                            Rows.Add(datasetRowExtended);
                        }
                    }
                }
            }

            // Sorting descending on a bool puts parameter rows (true) before all others, then
            // orders by object number; for example PD 5, P 10, P 2 becomes P 2, P 10, PD 5.
            var rowList = Rows.OrderByDescending(x => x.DataObject.DataObjectType == DataObjectType.Parameter).ThenBy(x => x.DataObject.ObjectIdNumber).ToList();
            Rows.Clear();
            Rows.AddRange(rowList);
            // Every row, old or new, receives exactly one cell for the new dataset, so Values
            // grows in step with Datasets.
            foreach (var datasetRow in Rows)
            {
                if (!datasetRow.IsMasterRow)
                {
                    // A row created just now has no cells for the earlier datasets, so for example
                    // with 3 datasets and 0 values it first gets cells for datasets 0 and 1,
                    // reaching the count needed before the new dataset's cell.
                    if (datasetRow.Values.Count < Datasets.Count - 1)
                    {
                        for (int i = 0; i < Datasets.Count - 1; i++)
                        {
                            var ds = Datasets[i];
                            AddDatasetRowCell(ds, datasetRow, ds.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.ProcData), false);
                        }
                    }
                }

                // The new dataset's cell is looked up with _procData from LoadDataObjects, while
                // backfilled cells use each earlier dataset's own process data list.
                AddDatasetRowCell(userDataset, datasetRow, _procData, newDataset);
            }
            return newColumnIndex;
        }

        /// <summary>
        /// Removes the dataset's column and renumbers the remaining dataset columns so each binds
        /// to Values[i] for its new position in Datasets.
        /// </summary>
        private void RemoveColumn(UserDatasetExt dataset)
        {
            var column = Columns.Single(x => x.UserDatasetExt == dataset);
            // When the removed column is the last one, no remaining column changes position, so no
            // renumbering is needed.
            if (Columns.Last() == column)
            {
                Columns.Remove(column);
                return;
            }

            Columns.Remove(column);
            
            // Update the rest of dataset columns and headers
            var datasetIndex = 0;
            // Only dataset columns are renumbered; the fixed attribute columns keep their fields.
            var columns = Columns.Where(x => x.IsDatasetColumn).ToList();
            while (datasetIndex < columns.Count)
            {
                var colum = columns[datasetIndex];
                // For example, with datasets A, B and C, removing B makes C's field
                // Values[1].Value, matching the cell moved down in CloseDataset.
                colum.FieldName = $"Values[{datasetIndex}].Value";
                // The header is rebuilt from FileName, which holds the full path after
                // SaveAsNewDataset.
                colum.Header = colum.UserDatasetExt.FileName;
                datasetIndex++;
            }
        }

        /// <summary>
        /// Appends one cell for a dataset to a row. It checks first that the dataset's definitions
        /// know the id, then that the dataset file holds a value for it, and adds a placeholder
        /// text whenever either is missing.
        /// </summary>
        private void AddDatasetRowCell(UserDatasetExt userDataset, DatasetRow datasetRow, IList<Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix> procData, bool isMasterColumn)
        {
            // The row's object comes from whichever service created the row; the dataset's own
            // definition object is looked up here because its value object does the formatting.
            var dataObjectParameter = userDataset.RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(datasetRow.DataObject.ID);
            if (dataObjectParameter == null)
            {
                datasetRow.AddValue(NotFoundInDataDefinitions, null);
                return;
            }

            if (datasetRow.DataObject.DataObjectType == DataObjectType.Parameter)
            {
                // FirstOrDefault takes the first entry if a file lists an id more than once; a
                // null Parameter list counts as missing.
                var datasetParameter = userDataset.UserDataset.Parameter?.FirstOrDefault(x => x.Id == datasetRow.DataObject.ID);
                if (datasetParameter == null)
                {
                    datasetRow.AddValue(NotFoundInDataset, null);
                    return;
                }

                AddDatasetRowCellImpl(datasetRow, procData, datasetParameter.Value, dataObjectParameter, isMasterColumn);
            }
            else if (datasetRow.DataObject.DataObjectType == DataObjectType.ProcData)
            {
                var datasetParameter = userDataset.UserDataset.ProcData?.FirstOrDefault(x => x.Id == datasetRow.DataObject.ID);
                if (datasetParameter == null)
                {
                    datasetRow.AddValue(NotFoundInDataset, null);
                    return;
                }

                AddDatasetRowCellImpl(datasetRow, procData, datasetParameter.Value, dataObjectParameter, isMasterColumn);
            }
        }

        /// <summary>
        /// Adds one cell that holds display text plus raw value string. Each of its three exits
        /// writes the definition object's previous value and origin back after the cell is added.
        /// </summary>
        private void AddDatasetRowCellImpl(DatasetRow datasetRow, IList<DataObjectRenlanix> procData, string value, DataObjectRenlanix dataObject, bool isMasterColumn)
        {
            // Writing the value into the definition object is what makes validity, display text
            // and enum value available for this cell. The previous value and origin of the
            // definition object are written back once the cell has been added.
            var previousValue = dataObject.ValueAbstract.GetValueAsString();
            var previousOrigin = dataObject.ValueAbstract.OriginOfValue;
            dataObject.ValueAbstract.SetValueBase(value, OriginOfValue.Excel);
            
            // Only the master column marks a row invalid; invalid values in other columns leave
            // the flag unchanged.
            if (isMasterColumn && !dataObject.ValueAbstract.IsValid)
            {
                datasetRow.InvalidMasterValue = true;
            }
            
            // Invalid enum values skip this branch and are shown through DisplayValue in the else
            // branch.
            if (dataObject.ValueAbstract is DataObjectValueEnum dataObjectValueEnum && dataObject.ValueAbstract.IsValid)
            {
                var valueListItemValue = dataObjectValueEnum.Value;
                // First throws if no selectable item has the value; it runs only for values that
                // IsValid accepted.
                var item = dataObjectValueEnum.SelectableValueList.SelectableItems.First(x => x.ValueListItem.Value == valueListItemValue);
                if (item.ValueListItem is ValueListItemDataObject)
                {
                    // Value 0 and lists that are not data-object lists fall through to the generic
                    // "name (value)" text below.
                    if (valueListItemValue != 0 && dataObjectValueEnum.SelectableValueList.ValueList.IsDataObjectValueList)
                    {
                        var pzdObjectId = DataObjectHelper.GetPZDIdentifier(item.ValueListItem.Value);
                        var procDataObject = procData.SingleOrDefault(x => x.ID == pzdObjectId);
                        if (procDataObject == null)
                        {
                            // An enum value whose process data object is missing from the given
                            // list is still shown, as its identifier with a not-found suffix and
                            // the numeric value as raw value.
                            datasetRow.AddValue(pzdObjectId + " NOT FOUND IN DATADEFINITIONS", item.ValueListItem.Value.ToString());
                            dataObject.ValueAbstract.SetValueBase(previousValue, previousOrigin);
                            return;
                        }

                        // For example, a value that maps to a process data object named "Speed"
                        // gives the text "Speed (" + its id + ")".
                        var symbolicValueValue = GetDataObjectText(procDataObject.ID, TextType.Name) + " (" + procDataObject.ID + ")";
                        datasetRow.AddValue(symbolicValueValue, dataObject.ValueAbstract.GetValueAsString());
                        dataObject.ValueAbstract.SetValueBase(previousValue, previousOrigin);
                        return;
                    }
                }

                datasetRow.AddValue($"{GetDataObjectText(item.ValueListItem.ID, TextType.Name)} ({valueListItemValue})", dataObject.ValueAbstract.GetValueAsString());
            }
            else
            {
                // Non-enum values, and enums that failed validation, show the value object's own
                // display text.
                datasetRow.AddValue(dataObject.ValueAbstract.DisplayValue, dataObject.ValueAbstract.GetValueAsString());
            }

            dataObject.ValueAbstract.SetValueBase(previousValue, previousOrigin);
        }

        /// <summary>
        /// Filtering is not done here; this only broadcasts a DatasetDiffMessage with the text
        /// "UpdateFilter" to the registered receivers.
        /// </summary>
        private void UpdateFilter()
        {
            Messenger.Default.Send(new DatasetDiffMessage
            {
                Message = "UpdateFilter"
            });
        }

        protected virtual void InvokeDataObjectsLoaded()
        {
            // Copying the delegate first means a subscriber removed between the null check and the
            // call cannot cause a NullReferenceException.
            var handler = DataObjectsLoaded;
            handler?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
