/*
 * Keeps a list of special-motor parameter sets, edits them, saves them to XML files and writes the
 * selected set to a connected device. LoadEmbeddedMotors and OpenSpecialMotorsFile both pass
 * deserialized XML to LoadImpl. LoadImpl builds one entry per motor with Create, replaces Motors
 * in a single step, and then calls UpdateCurrentMotor to mark the entry whose Z number matches the
 * one read from the device. A subscription on the motor-type parameter keeps IsCustomMotorAllowed
 * current. Writing is also gated by IsCustomMotorByDataDefinitionsSupported, which only
 * LoadEmbeddedMotors sets, and by IsBusy, which loading and writing raise while they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reactive.Disposables.Fluent;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.FX.Logic.Email;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.DataDefinition;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace Alrinia.FX.App.CDT2.Ui.SpecialMotors.ViewModel
{
    /// <summary>
    /// Panel view model behind the special-motor overview. Motors and SelectedMotor are the state
    /// that the commands read and change.
    /// </summary>
    public class SpecialMotorsOverviewViewModel : DeviceDocumentPanelViewModel
    {
        /// <summary>
        /// Supplies the repository from which the parameter templates and the motor-type parameter
        /// are looked up.
        /// </summary>
        private readonly DataDefinitionServiceRenlanix _dataDefinitionServiceRenlanix;

        /// <summary>
        /// These are the eleven parameter identifiers written to each saved motor entry, in this
        /// order. PRM_5402 is absent because the Z number is saved separately as ZNumber.
        /// </summary>
        [Localizable(false)]
        private static readonly List<string> ValidObjectIds = new List<string>
        {
            DataObjectHelper.GetIdentifier(ParameterId.Number_5123),
            DataObjectHelper.GetIdentifier(ParameterId.Number_5246),
            DataObjectHelper.GetIdentifier(ParameterId.Number_5124),
            DataObjectHelper.GetIdentifier(ParameterId.Number_5145),
            DataObjectHelper.GetIdentifier(ParameterId.Number_5146),
            DataObjectHelper.GetIdentifier(ParameterId.Number_5148),
            DataObjectHelper.GetIdentifier(ParameterId.Number_1336),
            DataObjectHelper.GetIdentifier(ParameterId.Number_5147),
            DataObjectHelper.GetIdentifier(ParameterId.Number_5149),
            DataObjectHelper.GetIdentifier(ParameterId.Number_5247),
            DataObjectHelper.GetIdentifier(ParameterId.Number_5325),
        };

        /// <summary>
        /// The motor-type parameter, looked up by the Number_4779 identifier. It may be null, in
        /// which case IsCustomMotorAllowed stays false and writing stays disabled.
        /// </summary>
        private readonly DataObjectRenlanix _motorTypePrm;

        /// <summary>
        /// Its permissions are read for editing rights at construction time and for device level 6
        /// each time the write command is evaluated.
        /// </summary>
        private readonly PermissionService _permissionService;

        /// <summary>
        /// Key passed to both the open and the save dialog settings, so both dialogs use the same
        /// settings entry.
        /// </summary>
        private const string FileOpenSaveKey = "SpecialMotors";

        /// <summary>
        /// Backing field for SelectedMotor, which the remove and write commands act on.
        /// </summary>
        private SpecialMotorViewModel _selectedMotor;

        public RelayCommand OpenSpecialMotorsFileCommand { get; }

        public RelayCommand SaveSpecialMotorsFileCommand { get; }
        public RelayCommand WriteSpecialMotorParameterCommand { get; }
        public RelayCommand AddSpecialMotorCommand { get; }
        public RelayCommand RemoveSpecialMotorCommand { get; }

        /// <summary>
        /// Entries shown in the overview. An entry for the device's current motor may be inserted
        /// at index 0 when no listed entry matches it.
        /// </summary>
        public ObservableCollectionEx<SpecialMotorViewModel> Motors { get; }

        /// <summary>
        /// Parameterless constructor for the designer. Outside design mode it throws, so runtime
        /// code must use the other constructor.
        /// </summary>
        public SpecialMotorsOverviewViewModel()
            : base(ProductType.Sa)
        {
            if (!ViewModelBase.IsInDesignModeStatic)
            {
                throw new InvalidOperationException("this constructor is for design time purposes only");
            }
        }

        /// <summary>
        /// Templates from the data definitions that Create clones for each entry. Create
        /// null-checks only PRM_5402, so every other template must be found in the repository.
        /// </summary>
        public DataObjectRenlanix PRM_5402 { get; set; }
        public DataObjectRenlanix<DataObjectValueScaled> PRM_5123 { get; set; }
        public DataObjectRenlanix<DataObjectValueScaled> PRM_5246 { get; set; }
        public DataObjectRenlanix<DataObjectValueScaled> PRM_5124 { get; set; }
        public DataObjectRenlanix<DataObjectValueScaled> PRM_5145 { get; set; }
        public DataObjectRenlanix<DataObjectValueScaled> PRM_5146 { get; set; }
        public DataObjectRenlanix<DataObjectValueScaled> PRM_5148 { get; set; }
        public DataObjectRenlanix<DataObjectValueScaled> PRM_1336 { get; set; }
        public DataObjectRenlanix<DataObjectValueScaled> PRM_5147 { get; set; }
        public DataObjectRenlanix<DataObjectValueScaled> PRM_5149 { get; set; }
        public DataObjectRenlanix PRM_5247 { get; set; }
        public DataObjectRenlanix<DataObjectValueScaled> PRM_5325 { get; set; }

        /// <summary>
        /// The service is optional. Without it, the write command can never execute,
        /// UpdateCurrentMotor marks nothing and CheckIsCustomMotorAllowed does nothing.
        /// </summary>
        public SpecialMotorsOverviewViewModel(DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix, PermissionService permissionService, RenlanixService renlanixService = null)
            : base(dataDefinitionServiceRenlanix.ProductVariant.ProductType, renlanixService != null)
        {
            this._dataDefinitionServiceRenlanix = dataDefinitionServiceRenlanix;
            _motorTypePrm = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.Number_4779));
            _permissionService = permissionService;

            this.PRM_5402 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix("PRM_5402");
            this.PRM_1336 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_1336");
            this.PRM_5123 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5123");
            this.PRM_5124 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5124");
            this.PRM_5145 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5145");
            this.PRM_5146 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5146");
            this.PRM_5147 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5147");
            this.PRM_5148 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5148");
            this.PRM_5149 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5149");
            this.PRM_5149 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5149");
            this.PRM_5246 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5246");
            this.PRM_5247 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix("PRM_5247");
            this.PRM_5325 = _dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5325");

            // If the motor-type parameter is missing, both the subscription and the initial update
            // are skipped, and UpdateIsCustomMotorAllowed is never called on a null object.
            if (_motorTypePrm != null)
            {
                _motorTypePrm.ValueAbstract.ValueObs.GetSubject().Subscribe(_ =>
                {
                    MotorTypePrmOnValueChanged();
                })
                    .DisposeWith(CompositeDisposable);
                // Evaluates the current value once, so the flag is correct even before the first
                // change notification arrives.
                UpdateIsCustomMotorAllowed();
            }

            if (renlanixService != null)
            {
                this.RenlanixService = renlanixService;
            }

            // Edit permission is captured once here. Later permission changes do not affect the
            // commands' CanExecute or entries created afterwards.
            CanEditSpecialMotors = _permissionService.Permissions.CanEditSpecialMotors;
            Motors = new ObservableCollectionEx<SpecialMotorViewModel>();
            DisplayNameTextId = "T_SpecialMotors_OverviewSpecialMotors_4525";
            // Opening a file has no CanExecute condition. The add and remove commands, by
            // contrast, depend on CanEditSpecialMotors.
            OpenSpecialMotorsFileCommand = new RelayCommand(OpenSpecialMotorsFile, false);
            // Saving needs PRM_5402 in the data definitions, as it holds each entry's Z number.
            SaveSpecialMotorsFileCommand = new RelayCommand(SaveSpecialMotorsFile, () => CanEditSpecialMotors && PRM_5402 != null, false);
            // CanExecuteWriteCustomMotorParameter is re-evaluated when WPF requeries commands, for
            // example after IsCustomMotorAllowed changes.
            WriteSpecialMotorParameterCommand = new RelayCommand(WriteSpecialMotorParameter, CanExecuteWriteCustomMotorParameter, false);
            AddSpecialMotorCommand = new RelayCommand(AddSpecialMotor, () => CanEditSpecialMotors, false);
            RemoveSpecialMotorCommand = new RelayCommand(RemoveSpecialMotor, () => SelectedMotor != null && CanEditSpecialMotors, false);
        }

        /// <summary>
        /// Removes the selected entry after a Yes/No confirmation whose default button is No. Any
        /// answer other than Yes leaves the list unchanged.
        /// </summary>
        private void RemoveSpecialMotor()
        {
            // The command's CanExecute already requires a selection, so this only triggers if the
            // method is called directly.
            if (SelectedMotor == null)
            {
                throw new InvalidOperationException("SelectedMotor is NULL");
            }

            var result = MessageBoxEx.ShowQuestion(Application.Current.MainWindow, $"Soll der ausgewählte Sondermotor '{SelectedMotor.PRM_5402?.ValueAbstract.GetValueAsString()}' wirklich gelöscht werden?", "Sondermotor entfernen", MessageBoxResult.No, MessageBoxImage.Exclamation, MessageBoxButton.YesNo);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Clearing the selection afterwards disables the remove command until another entry is
            // selected.
            Motors.Remove(SelectedMotor);
            SelectedMotor = null;
        }

        /// <summary>
        /// The new entry holds clones of the templates' initial values. It is appended at the end
        /// and selected so it can be edited right away.
        /// </summary>
        private void AddSpecialMotor()
        {
            var viewModel = Create();
            Motors.Add(viewModel);
            SelectedMotor = viewModel;
        }

        private bool CanExecuteWriteCustomMotorParameter()
        {
            // Writing needs device level 6, a connected service, no operation in progress and the
            // custom motor type on the device, and PRM_5402 in the data definitions; all six must
            // hold.
            return _permissionService.Permissions.HasDeviceLevel6 && RenlanixService != null && RenlanixService.IsConnected && IsBusy == false && IsCustomMotorAllowed && IsCustomMotorByDataDefinitionsSupported;
        }

        public bool CanEditSpecialMotors { get; }

        /// <summary>
        /// The setter compares by reference, so assigning the same entry again raises no
        /// PropertyChanged.
        /// </summary>
        public SpecialMotorViewModel SelectedMotor
        {
            get
            {
                return _selectedMotor;
            }
            set
            {
                if (ReferenceEquals(value, _selectedMotor))
                {
                    return;
                }
                _selectedMotor = value;
                RaisePropertyChanged();
            }
        }

        private void MotorTypePrmOnValueChanged()
        {
            UpdateIsCustomMotorAllowed();
        }

        /// <summary>
        /// The Z number last read from the device by UpdateCurrentMotor. It stays unchanged when
        /// that read fails or no service is connected.
        /// </summary>
        private string _currentZNumber;

        public string CurrentZNumber
        {
            get { return _currentZNumber; }
            set
            {
                if (value == _currentZNumber)
                {
                    return;
                }
                _currentZNumber = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Compares the string form of the motor-type value with CustomMotorTypePrmValue. A value
        /// of "1" gives true; any other string, or null, gives false.
        /// </summary>
        private void UpdateIsCustomMotorAllowed()
        {
            IsCustomMotorAllowed = _motorTypePrm.ValueAbstract.GetValueAsString() == CustomMotorTypePrmValue;
        }

        /// <summary>
        /// Text that the motor-type parameter must show for IsCustomMotorAllowed to become true.
        /// </summary>
        public const string CustomMotorTypePrmValue = "1";

        /// <summary>
        /// Defaults to false and is only set by LoadEmbeddedMotors, so writing stays disabled until
        /// that method has run.
        /// </summary>
        private bool _isCustomMotorByDataDefinitionsSupported;

        public bool IsCustomMotorByDataDefinitionsSupported
        {
            get { return _isCustomMotorByDataDefinitionsSupported; }
            set
            {
                if (value == _isCustomMotorByDataDefinitionsSupported)
                {
                    return;
                }
                _isCustomMotorByDataDefinitionsSupported = value;
                RaisePropertyChanged();
            }
        }

        private bool _isCustomMotorAllowed;

        /// <summary>
        /// One of the conditions in CanExecuteWriteCustomMotorParameter. Only
        /// UpdateIsCustomMotorAllowed sets it.
        /// </summary>
        public bool IsCustomMotorAllowed
        {
            get { return _isCustomMotorAllowed; }
            set
            {
                if (value == _isCustomMotorAllowed)
                {
                    return;
                }
                _isCustomMotorAllowed = value;
                RaisePropertyChanged();
                // The write command's CanExecute depends on this flag, so WPF is asked to requery
                // command states immediately.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Asks the device for the motor-type parameter and discards the result. Within this class,
        /// IsCustomMotorAllowed changes only through the value subscription set up in the
        /// constructor.
        /// </summary>
        public async Task CheckIsCustomMotorAllowed()
        {
            if (RenlanixService != null)
            {
                await RenlanixService.ReadDataObjectAsync((int) ParameterId.Number_4779, DataObjectType.RawValue);
            }
        }

        public RenlanixService RenlanixService { get; }

        /// <summary>
        /// Loads the motor list bundled as an embedded XML resource and records whether the data
        /// definitions contain PRM_5402.
        /// </summary>
        public async Task LoadEmbeddedMotors()
        {
            IsBusy = true;

            XMLSpecialMotors specialMotors;
            // The resource name must match the embedded file's namespace path exactly, or the
            // stream cannot be found.
            using (var xmlStream = GetType().Assembly.GetManifestResourceStream("Alrinia.FX.App.CDT2.Ui.SpecialMotors.Data.SpecialMotors.xml"))
            {
                specialMotors = XmlHelper.DeserializeObject<XMLSpecialMotors>(xmlStream);
            }

            // A missing PRM_5402 is reported to the user and disables writing, but loading
            // continues. Entries are then built without a Z number object.
            if (!_dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.TryGet(DataObjectHelper.GetIdentifier(ParameterId.Number_5402), out var prm5402))
            {
                IsCustomMotorByDataDefinitionsSupported = false;
                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_SpecialMotorsOverviewViewModel_ObjectIdWasntFoundInDataDefs.Replace("$OBJECT_ID$", DataObjectHelper.GetIdentifier(ParameterId.Number_5402)), SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {

                IsCustomMotorByDataDefinitionsSupported = true;

            }

            // LoadImpl runs after the flag is set, so the flag already reflects the data
            // definitions when entries and the current motor are set up.
            await LoadImpl(specialMotors);

            IsBusy = false;
        }

        /// <summary>
        /// Builds an entry holding fresh clones of the twelve special-motor parameters (eleven when
        /// the data definitions lack PRM_5402), so edits to one entry never touch the repository
        /// objects or other entries.
        /// </summary>
        private SpecialMotorViewModel Create()
        {
            var specialMotor = new SpecialMotorViewModel();
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_1336.CloneWithInitialProperties());
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5123.CloneWithInitialProperties());
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5124.CloneWithInitialProperties());
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5145.CloneWithInitialProperties());
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5146.CloneWithInitialProperties());
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5147.CloneWithInitialProperties());
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5148.CloneWithInitialProperties());
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5149.CloneWithInitialProperties());
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5246.CloneWithInitialProperties());
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5247.CloneWithInitialProperties());
            specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5325.CloneWithInitialProperties());
            if (this.PRM_5402 != null)
            {
                specialMotor.SpecialMotorsDataObjectsList.Add(this.PRM_5402.CloneWithInitialProperties());
            }

            // When the user has edit rights, read-only is ignored on every cloned object, which
            // makes the entry's values editable.
            foreach (var dataObject in specialMotor.SpecialMotorsDataObjectsList)
            {
                dataObject.IgnoreReadOnly = CanEditSpecialMotors;
            }

            return specialMotor;
        }

        /// <summary>
        /// Turns each XML motor into an entry, copying the values from the file's parameter list,
        /// the Z number, the M number and the description.
        /// </summary>
        private async Task LoadImpl(XMLSpecialMotors specialMotors)
        {
            var items = new List<SpecialMotorViewModel>();
            foreach (var specialMotor in specialMotors.SpecialMotorList)
            {
                var viewModel = Create();
                foreach (var specialMotorParameter in specialMotor.Parameters)
                {
                    // Single throws if a file parameter's ObjectId matches none of the objects
                    // built by Create, or matches more than one, so one unknown id in a
                    // loaded file aborts the whole load and leaves Motors unchanged.
                    viewModel
                        .SpecialMotorsDataObjectsList.Single(x => x.ID == specialMotorParameter.ObjectId)
                        .ValueAbstract.SetValueBase(specialMotorParameter.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);
                }

                // The Z number comes from the motor element, not from the parameter list. It is
                // dropped when the entry has no PRM_5402 object.
                viewModel.PRM_5402?.ValueAbstract.SetValueBase(specialMotor.ZNumber, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);
                viewModel.MNumber = specialMotor.MNumber;
                viewModel.Description = specialMotor.Description;

                items.Add(viewModel);
            }

            // Entries are gathered first and swapped in at once, so Motors is replaced as a whole
            // instead of being emptied and then filled step by step.
            Motors.ClearAndAddRange(items);

            // Runs after the swap, because it searches the new entries for the device's Z number.
            await UpdateCurrentMotor();
        }

        /// <summary>
        /// Marks at most one entry as the device's current motor. When no entry matches, it builds
        /// one from the parameters read from the device.
        /// </summary>
        private async Task UpdateCurrentMotor()
        {
            // Every flag is cleared first, so a previously marked entry loses its mark even if the
            // read below fails or finds nothing.
            foreach (var specialMotorViewModel in Motors)
            {
                specialMotorViewModel.IsCurrentMotor = false;
            }

            if (RenlanixService != null && RenlanixService.IsConnected)
            {
                // we read ourselves manually because this is a special property which usually isnt updated by the device test or othter factors
                var prm5402Response = await RenlanixService.ReadDataObjectAsync((int) ParameterId.Number_5402, DataObjectType.RawValue);
                // On a read error the method ends here: CurrentZNumber keeps its old value and no
                // entry is marked.
                if (!prm5402Response.Error)
                {
                    var currentZNumber = prm5402Response.Value;
                    CurrentZNumber = currentZNumber;

                    // When several listed motors share the Z number read from the device, the
                    // first of them is marked as current.
                    var currentMotor = Motors.FirstOrDefault(x => x.PRM_5402?.ValueAbstract.GetValueAsString() == currentZNumber);

                    // For example, if the device reports a Z number that some entry's PRM_5402
                    // also shows, that entry is flagged and the list is not changed.
                    if (currentMotor != null)
                    {
                        currentMotor.IsCurrentMotor = true;
                    }
                    else
                    {
                        // This entry starts from cloned template values. Each parameter is then
                        // read from the device and stored with origin File.
                        currentMotor = Create();
                        var response = await RenlanixService.ReadDataObjectAsync("PRM_1336");
                        currentMotor.PRM_1336.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);
                        response = await RenlanixService.ReadDataObjectAsync("PRM_5123");
                        currentMotor.PRM_5123.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        response = await RenlanixService.ReadDataObjectAsync("PRM_5124");
                        currentMotor.PRM_5124.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        response = await RenlanixService.ReadDataObjectAsync("PRM_5145");
                        currentMotor.PRM_5145.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        response = await RenlanixService.ReadDataObjectAsync("PRM_5146");
                        currentMotor.PRM_5146.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        response = await RenlanixService.ReadDataObjectAsync("PRM_5147");
                        currentMotor.PRM_5147.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        response = await RenlanixService.ReadDataObjectAsync("PRM_5148");
                        currentMotor.PRM_5148.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        response = await RenlanixService.ReadDataObjectAsync("PRM_5149");
                        currentMotor.PRM_5149.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        response = await RenlanixService.ReadDataObjectAsync("PRM_5246");
                        currentMotor.PRM_5246.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        response = await RenlanixService.ReadDataObjectAsync("PRM_5247");
                        currentMotor.PRM_5247.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        response = await RenlanixService.ReadDataObjectAsync("PRM_5325");
                        currentMotor.PRM_5325.ValueAbstract.SetValueBase(response.Value, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        // Giving the new entry the device's Z number lets it match on the next
                        // call, so it is flagged again instead of being rebuilt.
                        currentMotor.PRM_5402?.ValueAbstract.SetValueBase(currentZNumber, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);

                        currentMotor.IsCurrentMotor = true;
                        // The entry is inserted at the top and becomes part of Motors, so it is
                        // also included when the list is saved.
                        Motors.Insert(0, currentMotor);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected entry's parameters to the device after an OK/Cancel confirmation
        /// whose default button is Cancel, then refreshes the current-motor marking.
        /// </summary>
        private async void WriteSpecialMotorParameter()
        {
            if (SelectedMotor == null || RenlanixService == null || RenlanixService.IsConnected == false)
            {
                return;
            }

            // Holds on to the entry to write, so a selection change during the awaits below does
            // not change which entry is written.
            var specialMotor = SelectedMotor;

            var messageText = SoftwareTexts.T_SpecialMotors_DoYouReallyWantToWriteTheSelectedM_4533;
            // The Z number of the entry is inserted into the confirmation text. A null string
            // becomes empty text.
            messageText = messageText.Replace("$ZNUMBER$", SelectedMotor.PRM_5402.ValueAbstract.GetValueAsString() ?? "");

            if (MessageBoxEx.Show(Application.Current.MainWindow, messageText, SoftwareTexts.T_SpecialMotors_WriteMotorParameters_4534, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel) != MessageBoxResult.OK)
            {
                return;
            }

            // Setting IsBusy makes CanExecuteWriteCustomMotorParameter false, so the command
            // cannot be started again while this write is running.
            IsBusy = true;

            // The Z number is written first as a raw value, before the other parameters.
            await RenlanixService.WriteDataObjectAsync((int) ParameterId.Number_5402, DataObjectType.RawValue, specialMotor.PRM_5402.ValueAbstract.GetValueAsString(), 0, null);

            // Each object is written with the data object type derived from its identifier. If the
            // list contains PRM_5402, it is written again here.
            foreach (var dataObject in specialMotor.SpecialMotorsDataObjectsList)
            {
                await RenlanixService.WriteDataObjectAsync(dataObject.ObjectIdNumber, DataObjectHelper.GetDataObjectType(dataObject.ID),
                    dataObject.ValueAbstract.GetValueAsString(), 0, null);
            }

            // we read ourselves manually because this is a special property which usually isnt updated by the device test or othter factors
            var response = await RenlanixService.ReadDataObjectAsync((int) ParameterId.Number_5402, DataObjectType.RawValue);
            // The Z number is read back from the device first. Only if that read succeeds is the
            // marking recomputed against the device.
            if (!response.Error)
            {
                await UpdateCurrentMotor();
            }

            IsBusy = false;
        }

        /// <summary>
        /// Saves every entry in Motors to an XML file chosen by the user, then offers to send that
        /// file by email.
        /// </summary>
        private void SaveSpecialMotorsFile()
        {
            // Version "1.0" and the identifier list are written into the file's header, alongside
            // the entries.
            var xmlSpecialMotors = new XMLSpecialMotors()
            {
                Version = "1.0",
                ValidObjectIds = ValidObjectIds
            };
            var list = new List<XMLSpecialMotor>();
            foreach (var specialMotor in Motors)
            {
                var viewModel = new XMLSpecialMotor()
                {
                    ZNumber = specialMotor.PRM_5402.ValueAbstract.GetValueAsString(),

                    MNumber = specialMotor.MNumber,
                    Description = specialMotor.Description,

                    Parameters = new List<XMLSpecialMotorParameter>(),
                };

                // Parameters are written in the order of ValidObjectIds. Single throws if an entry
                // does not hold exactly one object for an identifier; entries built by Create hold
                // each identifier once.
                foreach (var objectId in xmlSpecialMotors.ValidObjectIds)
                {
                    var dataObject = specialMotor.SpecialMotorsDataObjectsList.Single(x => x.ID == objectId);
                    viewModel.Parameters.Add(new XMLSpecialMotorParameter()
                    {
                        ObjectId = objectId,
                        Value = dataObject.ValueAbstract.GetValueAsString()
                    });
                }

                list.Add(viewModel);
            }

            xmlSpecialMotors.SpecialMotorList = list;

            // Suggested file name. The dialog writes the chosen path back into this variable
            // through ref.
            var filepath = "SpecialMotors.xml";
            if (!Client.Modules.ViewTemplates.FX.View.Dialogs.File.SaveFileDialogEx.ShowDialog(ref filepath,
                new Client.Modules.ViewTemplates.FX.View.Dialogs.File.FileDialogSettings(Environment.SpecialFolder.Desktop, FileOpenSaveKey,
                    FileExtensionType.Xml, SoftwareTexts.T_SpecialMotors_SaveSpecialMotorsFile_4529, true)))
            {
                return;
            }

            // The file is written only after the dialog was confirmed; cancelling the dialog
            // leaves no file behind.
            XmlHelper.SerializeObject(xmlSpecialMotors, filepath);

            // Email is optional. Only the answer Yes composes a message through MAPI to a fixed
            // recipient, with the saved file as the attachment.
            var send = MessageBoxEx.ShowQuestion(Application.Current.MainWindow, $"Soll die neue Sondermotor-Datei per Mail zur Info an die SWR-Gruppe versendet werden?", "E-Mail-Versand");
            if (send == MessageBoxResult.Yes)
            {
                try
                {
                    EmailOverMapi mail = new EmailOverMapi();
                    mail.ComposeMail(new string[] { "motor-team@vendor.example" }, "Neue Version Sondermotorendatei", "Datei im Anhang; bisherige Datei in CDT 2020 ersetzen unter 'CDT2\\Ui\\SpecialMotors\\DataSpecialMotors.xml'", new[] { filepath });
                }
                catch(Exception ex)
                {
                    // Errors while composing the mail are shown in a dialog and do not undo the
                    // file that was already saved.
                    MessageBoxEx.ShowError(Application.Current.MainWindow, ex);
                }
            }
        }

        /// <summary>
        /// Replaces the list with the motors from an XML file chosen by the user.
        /// </summary>
        private async void OpenSpecialMotorsFile()
        {
            var filepath = "";
            if (!Client.Modules.ViewTemplates.FX.View.Dialogs.File.OpenFileDialogEx.ShowDialog(ref filepath,
                new Client.Modules.ViewTemplates.FX.View.Dialogs.File.FileDialogSettings(Environment.SpecialFolder.Desktop, FileOpenSaveKey,
                    FileExtensionType.Xml, SoftwareTexts.T_SpecialMotors_OpenSpecialMotorsFile_4528, true)))
            {
                return;
            }

            // Errors from deserializing the file or from LoadImpl, such as a parameter id that no
            // entry holds, are shown in a dialog instead of being raised from this async void
            // handler.
            try
            {
                var specialMotors = XmlHelper.DeserializeObject<XMLSpecialMotors>(filepath);

                await LoadImpl(specialMotors);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, ex);
            }
        }
    }
}
