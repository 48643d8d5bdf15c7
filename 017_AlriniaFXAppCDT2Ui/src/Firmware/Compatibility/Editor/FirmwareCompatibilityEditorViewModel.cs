/*
 * Backs a WPF editor for firmware compatibility rules. It keeps one rules view model per product
 * variant and merges their device groups into the compatibility file held by the injected file
 * service. Selecting a variant creates and initializes its rules view model from the current
 * compatibility file the first time, then caches it so later selections reuse it. Change
 * notifications from every cached rules view model are folded into HasConfigChanged, which enables
 * saving. Saving and snapshot validation both call UpdateCurrentFile first so the file reflects
 * edits to every visited variant, while loading a file discards all cached view models and
 * rebuilds the selected one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Common.Helper;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Validation;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq.Extensions;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public class FirmwareCompatibilityEditorViewModel : ViewModelBase
    {
        #region Private members

        private readonly FirmwareCompatibilityFileService _compatibilityFileService;
        /// <summary>
        /// Cache keyed by variant, filled only by LoadSelectedProductVariant and emptied by
        /// ClearAll and Cleanup. It holds every variant the user has visited, so saving and
        /// validation cover all of them and not just the selected one.
        /// </summary>
        private readonly Dictionary<ProductVariant, ProductVariantRulesViewModel> _productVariantRulesViewModelsDict = new();
        private int _fileVersion;
        private bool _configLoadedFromFile;
        private RelayCommand _saveConfigCmd;
        private RelayCommand _loadConfigCmd;
        private RelayCommand _openFolderCmd;
        private RelayCommand _validateSnapshotCmd;
        private ProductVariantRulesViewModel _selectedProductVariantRulesViewModel;
        private ProductVariant _selectedProductVariant;
        private bool _hasConfigChanged;

        #endregion

        #region Public properties

        /// <summary>
        /// Owner window for dialogs and message boxes, also handed to every rules view model
        /// created afterwards; this class never assigns it itself.
        /// </summary>
        public Window View { get; set; }
        public ProductVariantRulesViewModel SelectedProductVariantRulesViewModel
        {
            get => _selectedProductVariantRulesViewModel;
            set => Set(ref _selectedProductVariantRulesViewModel, value);
        }
        public List<ValueDisplayItem<ProductVariant>> ProductVariants { get; }

        public ProductVariant SelectedProductVariant
        {
            get => _selectedProductVariant;
            set
            {
                // Set returns true only when the value differs, so assigning the current variant
                // again does not reload it, and null is stored without loading anything.
                var productVariantChanged = Set(ref _selectedProductVariant, value);
                if (productVariantChanged && value != null)
                {
                    // The returned task is not awaited, so for a variant not yet cached the setter
                    // can return before SelectedProductVariantRulesViewModel has been switched to
                    // the new instance.
                    LoadSelectedProductVariant(value);
                }
            }
        }

        public string FilePath => _compatibilityFileService.FilePath;

        public int FileVersion
        {
            get => _fileVersion;
            set => Set(ref _fileVersion, value);
        }

        public bool ConfigLoadedFromFile
        {
            get => _configLoadedFromFile;
            set => Set(ref _configLoadedFromFile, value);
        }
        public bool HasConfigChanged
        {
            get => _hasConfigChanged;
            set => Set(ref _hasConfigChanged, value);
        }

        /// <summary>
        /// Each caller publishes busy state and message through GetSubject with its own member
        /// name.
        /// </summary>
        public BehaviorSubjectEx<bool> IsBusy { get; } = new(false);
        public BehaviorSubjectEx<string> BusyMessage { get; } = new(string.Empty);

        public RelayCommand SaveConfigCmd => _saveConfigCmd ??= new RelayCommand(() =>
        {
            // After a successful save the configuration lives in a user file, so it is then
            // treated as loaded from file.
            if (SaveConfig())
            {
                ConfigLoadedFromFile = true;
            }
        }, () => HasConfigChanged);

        public RelayCommand LoadConfigCmd => _loadConfigCmd ??= new RelayCommand(() =>
        {
            var fileName = _compatibilityFileService.FileName;
            // The dialog starts from the service's current FileName and replaces it with the
            // chosen path; cancelling leaves the editor untouched.
            if (!OpenFileDialogEx.ShowDialog(View, ref fileName, new FileDialogSettings(Environment.SpecialFolder.Personal, "FirmwareCompatibilityEditorConfig", new List<FileExtensionType>(1) { FileExtensionType.Azcred }, saveLastFolder: true))) return;
            LoadFile(fileName);
        });

        public RelayCommand OpenFolderCmd => _openFolderCmd ??= _openFolderCmd = new RelayCommand(() =>
        {
            // GetDirectoryName can yield null or empty, and the folder may have been removed since
            // the file was loaded, so both cases show an error instead of starting a process.
            var folder = Path.GetDirectoryName(_compatibilityFileService.FilePath);
            if (string.IsNullOrWhiteSpace(folder) || !Directory.Exists(folder))
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_TorquePivotPoints_FileCouldNotBeOpenend_3772);
                return;
            }

            // UseShellExecute lets the shell open the folder with its default handler rather than
            // treating it as an executable.
            Process.Start(new ProcessStartInfo(folder) { UseShellExecute = true });
        }, () => File.Exists(_compatibilityFileService.FilePath));

        public RelayCommand ValidateSnapshotCmd => _validateSnapshotCmd ??= _validateSnapshotCmd = new RelayCommand( async () =>
        {
            // Only one validation window is kept open; if one exists it is brought forward instead
            // of asking for another snapshot.
            if (WindowHelper.BringToFrontIfOpen("ValidationFile"))
            {
                return;
            }
            var fileName = string.Empty;
            if (!OpenFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(Environment.SpecialFolder.Personal, "FirmwareCompatibilityEditorValidateSnapshot", new List<FileExtensionType>
            {
                FileExtensionType.Csf,
                FileExtensionType.Cdump,
                FileExtensionType.Bdata
            }, saveLastFolder: true)))
            {
                return;
            }

            // Busy state is raised before the snapshot is parsed, and every early return below
            // clears it again before showing its error.
            IsBusy.GetSubject(nameof(ValidateSnapshotCmd)).OnNext(true);
            BusyMessage.GetSubject(nameof(ValidateSnapshotCmd)).OnNext(SoftwareTexts.T_DataObjectMonitorViewModel_TheFileIsLoadedPleaseWait);

            var creationSuccessful = SnapshotManager.CreateSnapshotFile(fileName, out var snapshotFile);
            if (!creationSuccessful)
            {
                IsBusy.GetSubject(nameof(ValidateSnapshotCmd)).OnNext(false);
                MessageBoxEx.ShowError(View, SoftwareTexts.T_TorquePivotPoints_FileCouldNotBeOpenend_3772);
                return;
            }

            // Takes the first device configuration entry in the snapshot; when there is none the
            // pattern fails and the user is told the snapshot has no device configuration.
            if ((SnapshotDetailFileDeviceConfig)snapshotFile.Files.FirstOrDefault(x => x.ControlFileType == ControlFileType.DeviceConfigFile) is not { } snapshotConfigurationFile)
            {
                IsBusy.GetSubject(nameof(ValidateSnapshotCmd)).OnNext(false);
                MessageBoxEx.ShowError(View, SoftwareTexts.T_SnapshotAnalyzer_ThereIsNoDeviceConfigurationContained);
                return;
            }

            // Only the selected variant's product type is compared. The command's CanExecute
            // guarantees a selected rules view model whose rules are all valid.
            if (snapshotConfigurationFile.ProductType != SelectedProductVariantRulesViewModel.DataDefinitionService.ProductType)
            {
                IsBusy.GetSubject(nameof(ValidateSnapshotCmd)).OnNext(false);
                MessageBoxEx.ShowError(View, SoftwareTexts.T_Meldungen_DifferentDeviceTypes_1145);
                return;
            }

            // Merges unsaved edits from every cached variant into the in-memory file, because the
            // validator is built on that same CompatibilityFile instance.
            UpdateCurrentFile();
            var compatibilityValidatorViewModel =
                new FirmwareCompatibilityValidatorViewModel(
                    new FirmwareCompatibilityValidator(_compatibilityFileService.CompatibilityFile), snapshotConfigurationFile, fileName, this);
            IsBusy.GetSubject(nameof(ValidateSnapshotCmd)).OnNext(false);
            WindowHelper.ShowWindow(View, new FirmwareCompatibilityValidatorWindow(), compatibilityValidatorViewModel, "ValidationFile");
        },()=>SelectedProductVariantRulesViewModel?.AllRulesAreValid ?? false);

        #endregion

        #region Con-/Destructor

        public FirmwareCompatibilityEditorViewModel(ProductVariant initialProductVariant, FirmwareCompatibilityFileService compatibilityFileService)
        {
            _compatibilityFileService = compatibilityFileService;
            // If the service does not already hold a user file, its parameterless Load fills it,
            // and the editor starts as not loaded from file.
            ConfigLoadedFromFile = _compatibilityFileService.IsLoadedFromUserFile;
            if (!_compatibilityFileService.IsLoadedFromUserFile)
            {
                _compatibilityFileService.Load();
            }
            FileVersion = _compatibilityFileService.CompatibilityFile.Version;
            ProductVariants = ProductVariantsFactory.CreateRenlanixVariants(ApplicationInfo.IsReleaseVersion).ToList();
            // Falls back to the first listed variant when the requested one is not offered;
            // assigning it triggers loading of its rules view model.
            SelectedProductVariant = ProductVariants.FirstOrDefault(x => x.Value == initialProductVariant)?.Value ??
                                     ProductVariants.First().Value;
        }

        #endregion

        #region Public methods

        public void RequestProductVariantChange(ProductVariant productVariant)
        {
            if (SelectedProductVariant == productVariant)
            {
                return;
            }

            // Assigns the instance stored in ProductVariants rather than the argument; First
            // throws if the variant is not listed.
            SelectedProductVariant = ProductVariants.First(x => x.Value == productVariant).Value;
        }

        public bool SaveConfig()
        {
            // Every cached variant is revalidated, not only the selected one; variants never
            // opened are neither checked nor listed. With two invalid variants the message shows
            // the base text, a blank line, then their two display names on separate lines.
            _productVariantRulesViewModelsDict.ForEach(x => x.Value.CheckAllRulesAreValid());
            var invalidConfig = _productVariantRulesViewModelsDict.Where(x => !x.Value.AllRulesAreValid).ToList();
            if (invalidConfig.Any())
            {
                MessageBoxEx.ShowError($"{SoftwareTexts.T_FirmwareCompatibilityEditorUserControlViewModel_TheCurrentConfigIsNotValid}{Environment.NewLine}{Environment.NewLine}{string.Join(Environment.NewLine, invalidConfig.Select(x => x.Key.GetDisplayName()))}");
                return false;
            }

            var fileName = _compatibilityFileService.FilePath;
            // A configuration from a user file is overwritten in place; otherwise a save dialog is
            // seeded with FileName, and cancelling returns false so SaveConfigCmd keeps
            // ConfigLoadedFromFile unchanged.
            if (!_compatibilityFileService.IsLoadedFromUserFile)
            {
                var saveFileName = _compatibilityFileService.FileName;
                if (!SaveFileDialogEx.ShowDialog(ref saveFileName, new FileDialogSettings(Environment.SpecialFolder.Personal, "FirmwareCompatibilityEditorConfig", new List<FileExtensionType>(1) { FileExtensionType.Azcred }, saveLastFolder: true)))
                {
                    return false;
                }

                fileName = saveFileName;
            }

            SaveFile(fileName);
            return true;
        }

        public void UpdateCurrentFile()
        {
            // Replace-or-append: the first group with the same variant is removed and the new one
            // added at the end. For groups [A, B, C], updating A gives [B, C, A]. Only the first
            // match is removed.
            _productVariantRulesViewModelsDict.ForEach(x =>
            {
                var newDeviceGroup = x.Value.GetFileDeviceGroupFromRules();
                var index = _compatibilityFileService.CompatibilityFile.DeviceGroups.FindIndex(b => b.ProductVariant == newDeviceGroup.ProductVariant);
                if (index >= 0)
                {
                    _compatibilityFileService.CompatibilityFile.DeviceGroups.RemoveAt(index);
                }

                _compatibilityFileService.CompatibilityFile.DeviceGroups.Add(newDeviceGroup);
            });
        }

        /// <summary>
        /// Unsubscribes from every cached rules view model and empties the cache before the base
        /// cleanup.
        /// </summary>
        public override void Cleanup()
        {
            _productVariantRulesViewModelsDict.ForEach(x =>
            {
                x.Value.Cleanup();
                x.Value.ConfigChanged -= OnNewRulesViewModelOnConfigChanged;
            });
            _productVariantRulesViewModelsDict.Clear();
            base.Cleanup();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Resetting the selection to null makes a later assignment of the same variant count as a
        /// change, which is what forces LoadFile to rebuild it.
        /// </summary>
        private void ClearAll()
        {
            _productVariantRulesViewModelsDict.ForEach(x =>
            {
                x.Value.ClearRules();
                x.Value.ConfigChanged -= OnNewRulesViewModelOnConfigChanged;
            });
            _productVariantRulesViewModelsDict.Clear();
            SelectedProductVariant = null;
        }

        private async Task LoadSelectedProductVariant(ProductVariant value)
        {
            if (value == null)
            {
                SelectedProductVariantRulesViewModel = null;
                return;
            }

            if (_productVariantRulesViewModelsDict.TryGetValue(value, out var rulesViewModel))
            {
                SelectedProductVariantRulesViewModel = rulesViewModel;
                return;
            }

            // The new view model is cached before InitAsync is awaited, so selecting the same
            // variant again during initialization returns this instance. ConfigChanged is
            // subscribed only after initialization, so changes raised while initializing do not
            // reach HasConfigChanged.
            IsBusy.GetSubject(nameof(LoadSelectedProductVariant)).OnNext(true);
            var newRulesViewModel = new ProductVariantRulesViewModel(value)
            {
                View = View
            };
            _productVariantRulesViewModelsDict.Add(value, newRulesViewModel);
            await newRulesViewModel.InitAsync(_compatibilityFileService.CompatibilityFile);
            newRulesViewModel.ConfigChanged += OnNewRulesViewModelOnConfigChanged;
            SelectedProductVariantRulesViewModel = newRulesViewModel;
            IsBusy.GetSubject(nameof(LoadSelectedProductVariant)).OnNext(false);
        }

        private void OnNewRulesViewModelOnConfigChanged(object sender, bool configChanged)
        {
            // The event arguments are ignored; the flag is recomputed over all cached view models,
            // so it turns false only when none of them reports a change.
            HasConfigChanged = _productVariantRulesViewModelsDict.Any(x => x.Value.HasConfigChanged);
        }

        private void LoadFile(string fileName)
        {
            try
            {
                _compatibilityFileService.Load(fileName);
            }
            catch (Exception e)
            {
                // If loading fails, the error is shown and the cached view models and selection
                // are left as they were.
                MessageBoxEx.ShowError(View, SoftwareTexts.T_TorquePivotPoints_ErrorWhenLoadingFile_3773 + Environment.NewLine + Environment.NewLine + e.Message);
                return;
            }

            // The variant is cloned before ClearAll sets the selection to null; reassigning it
            // then builds a fresh rules view model from the newly loaded file. Other variants are
            // rebuilt only when next selected.
            var tempSelectedProductVariant = SelectedProductVariant.Clone();
            ClearAll();
            SelectedProductVariant = tempSelectedProductVariant;
            SelectedProductVariantRulesViewModel.SetRulesFromFile(_compatibilityFileService.CompatibilityFile);

            FileVersion = _compatibilityFileService.CompatibilityFile.Version;
            ConfigLoadedFromFile = true;
        }

        private void SaveFile(string fileName)
        {
            // The rules from all cached variants are merged before writing. Each view model's
            // change flag is then reset, and FileVersion is re-read from the file the service now
            // holds.
            UpdateCurrentFile();
            _compatibilityFileService.Save(fileName);
            _productVariantRulesViewModelsDict.ForEach(x => x.Value.HasConfigChanged = false);
            FileVersion = _compatibilityFileService.CompatibilityFile.Version;
        }

        #endregion
    }
}
