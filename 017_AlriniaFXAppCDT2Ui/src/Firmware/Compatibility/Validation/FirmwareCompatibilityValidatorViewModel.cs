/*
 * Window view model that lets a user test a firmware version string against the rule file being
 * edited, using a device configuration snapshot as the source of data object values. When the view
 * loads, it builds a data definition for the snapshot's product type and variant on a background
 * thread and fills it from the snapshot's dataset file. The refresh command first calls the editor
 * view model's UpdateCurrentFile, then runs the validator and collects one result per rule into
 * ValidationResults, setting IsBlocked and ValidationExecuted.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Validation
{
    public class FirmwareCompatibilityValidatorViewModel : BaseWindowViewModel
    {
        private readonly FirmwareCompatibilityValidator _validator;
        private readonly SnapshotDetailFileDeviceConfig _cdfFile;

        private readonly FirmwareCompatibilityEditorViewModel _firmwareCompatibilityEditorViewModel;
        
        public string FilePath { get; }
        
        /// <summary>
        /// Guards Refresh against overlapping runs, since the async void command can be started
        /// again while a validation is still awaiting.
        /// </summary>
        private bool _validationOnGoing = false;

        private DataDefinitionServiceRenlanix _dataDefToCheck;

        public string VersionString
        {
            get => _versionString;
            set => Set(ref _versionString, value);
        }

        public ObservableCollection<ValidationResult> ValidationResults { get; } = new();

        public bool IsBlocked
        {
            get => _isBlocked;
            set => Set(ref _isBlocked, value);
        }

        public bool ValidationExecuted
        {
            get => _validationExecuted;
            set => Set(ref _validationExecuted, value);
        }

        public FirmwareCompatibilityValidatorViewModel(FirmwareCompatibilityValidator validator, SnapshotDetailFileDeviceConfig cdfFile, string filePath, FirmwareCompatibilityEditorViewModel firmwareCompatibilityEditorViewModel)
        {
            FilePath = filePath;
            _validator = validator;
            _cdfFile = cdfFile;
            _firmwareCompatibilityEditorViewModel = firmwareCompatibilityEditorViewModel;
        }
        
        /// <summary>
        /// Nothing awaits this async void handler; LoadDataDefinition catches its own errors, and
        /// _dataDefToCheck stays null until the load completes or if it fails.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            await LoadDataDefinition();
        }

        private RelayCommand _refreshCmd;
        private string _versionString;
        private bool _isBlocked;
        private bool _validationExecuted;

        /// <summary>
        /// The command is enabled once VersionString is non-null; an empty string still passes and,
        /// being unparsable as a version, makes every rule irrelevant.
        /// </summary>
        public RelayCommand RefreshCmd => _refreshCmd ?? (_refreshCmd = _refreshCmd = new RelayCommand(Refresh, () => VersionString != null));

        private async void Refresh()
        {
            if (_validationOnGoing)
            {
                return;
            }

            _validationOnGoing = true;
            try
            {
                // UpdateCurrentFile runs inside the same guard and try as the validation, so an
                // error from it is logged and shown the same way.
                _firmwareCompatibilityEditorViewModel.UpdateCurrentFile();

                await Validate();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBoxEx.ShowError(View, ex);
            }
            finally
            {
                // IsBusy is reset here as well, because Validate leaves it true when the validator
                // throws.
                base.IsBusy = false;
                _validationOnGoing = false;
            }
        }

        private async Task LoadDataDefinition()
        {
            base.IsBusy = true;
            try
            {
                // The data definition is built and filled on a thread-pool thread, with IsBusy
                // covering the whole load.
                await Task.Run(async () =>
                {
                    _dataDefToCheck = await DataDefinitionServiceRenlanix.CreateAndLoad(
                        _cdfFile.ProductType, 
                        _cdfFile.Variant,
                        null, 
                        _cdfFile.Dataset.DataDefPrzCrc, 
                        new UserInfoManager(6), 
                        resourceStreamProvider: new ResourceStreamProviderDataDefinition(
                            _cdfFile.ProductType, 
                            _cdfFile.Variant, 
                            _cdfFile.Dataset.GetDeviceIdentType().GetGeneration()));
                    
                    // The rule expressions evaluate these dataset values, because Validate passes
                    // no RenlanixService and therefore no device read happens.
                    _dataDefToCheck.SetValuesFromDataset(
                        FileDatasetRenlanix.Load(_cdfFile.FileName));
                    
                });
            }
            catch(Exception ex)
            {
                Log.Error(ex);
                MessageBoxEx.ShowError(View, ex);
            }
            finally
            {
                base.IsBusy = false;
            }
        }

        private async Task Validate()
        {
            ValidationResults.Clear();
            base.IsBusy = true;
            // Each result is added through the application dispatcher, so the bound collection
            // changes on the UI thread whichever thread the validator calls back on; results
            // appear one by one as rules are evaluated.
            IsBlocked = await _validator.IsVersionBlocked(_versionString, _dataDefToCheck, resultDelegate: result =>
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    ValidationResults.Add(result);
                },
                System.Windows.Threading.DispatcherPriority.Input);

            });
            base.IsBusy = false;
            // Set only after a completed run; when validation throws, this line is never reached
            // and the flag keeps its previous value.
            ValidationExecuted = true;
        }
    }
}
