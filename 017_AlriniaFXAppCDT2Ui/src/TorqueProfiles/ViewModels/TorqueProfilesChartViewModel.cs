/*
 * Loads torque-position chart files and hands them to two per-direction chart view models, one for
 * close-to-open and one for open-to-close, then records which directions ended up with data so the
 * view can offer a choice between them. ReadFilesCmd asks the service for up to four profile
 * files, collects the names it returns and passes them to OpenFiles; other callers can also call
 * OpenFiles directly with names they already have. OpenFiles turns each name into a UI chart file,
 * gives the same list and the shared threshold settings to both direction view models, and adds
 * each direction that has a loaded file to MovingTypes. IsBusy and BusyMessage drive a busy layer
 * while the files are read.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Factories;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.Models;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.ViewModels
{
    public class TorqueProfilesChartViewModel : ViewModelBase, IBusy
    {
        #region Fields

        private bool _isBusy;
        private string _busyMessage;
        private readonly TorqueProfilesService _torqueProfilesService;
        /// <summary>
        /// Taken once in the constructor from the service settings; the same object is passed to
        /// both chart view models on every OpenFiles call.
        /// </summary>
        private readonly TorqueProfilesThresholdSettings _thresholdSettings;
        /// <summary>
        /// Created lazily by MovingTypes. This class only adds entries and never removes them;
        /// AddAvailableMovingType skips a direction that is already listed.
        /// </summary>
        private ObservableCollection<TranslatableValueDisplayItem<TorquePositionMovingType>> _movingTypes;
        /// <summary>
        /// The enum default of 0 means no direction has been chosen yet; OpenFiles tests for it
        /// before choosing a first selection.
        /// </summary>
        private TorquePositionMovingType _selectedMovingType;
        private MovingTypeChartViewModel _openChartViewModel;
        private MovingTypeChartViewModel _closeChartViewModel;

        #endregion

        #region Properties

        public bool IsBusy
        {
            get => _isBusy;
            set => Set(ref _isBusy, value);
        }

        public string BusyMessage
        {
            get => _busyMessage;
            set => Set(ref _busyMessage, value);
        }

        /// <summary>
        /// Computed from the two child view models, so it raises no change notification of its own;
        /// OpenFiles raises it by hand after loading.
        /// </summary>
        public bool AnyFileLoaded => OpenChartViewModel.AnyFileLoaded || CloseChartViewModel.AnyFileLoaded;

        public ObservableCollection<TranslatableValueDisplayItem<TorquePositionMovingType>> MovingTypes => _movingTypes ?? (_movingTypes = new ObservableCollection<TranslatableValueDisplayItem<TorquePositionMovingType>>());

        public TorquePositionMovingType SelectedMovingType
        {
            get => _selectedMovingType;
            set => Set(ref _selectedMovingType, value);
        }

        public MovingTypeChartViewModel OpenChartViewModel
        {
            get => _openChartViewModel;
            set => Set(ref _openChartViewModel, value);
        }

        public MovingTypeChartViewModel CloseChartViewModel
        {
            get => _closeChartViewModel;
            set => Set(ref _closeChartViewModel, value);
        }

        #endregion

        #region Commands

        private RelayCommand _readFilesCmd;
        public RelayCommand ReadFilesCmd
        {
            get
            {
                // The canExecute delegate enables reading when the service allows either a compare
                // recording or a reference recording.
                return _readFilesCmd ?? (_readFilesCmd = _readFilesCmd = new RelayCommand(
                           async () =>
                           {
                               IsBusy = true;
                               BusyMessage = SoftwareTexts.T_PhysicalDeviceViewModel_TheChartFilesAreRead;

                               // Declared outside the try because OpenFiles uses it after the
                               // finally block. If a read throws, the exception leaves the lambda
                               // after IsBusy is cleared and OpenFiles is not called.
                               var fileNames = new List<string>();
                               try
                               {

                               // The reads run in a fixed order: compare close, compare open,
                               // reference close, reference open. A null or empty name means that
                               // file was not read and is skipped; for example, if only the two
                               // compare reads return names, OpenFiles receives two names.
                               var fileName = await _torqueProfilesService.ReadProfileFile(TorqueProfilesFile.CompareClose);
                               if (!string.IsNullOrEmpty(fileName)) fileNames.Add(fileName);

                               fileName = await _torqueProfilesService.ReadProfileFile(TorqueProfilesFile.CompareOpen);
                               if (!string.IsNullOrEmpty(fileName)) fileNames.Add(fileName);

                               fileName = await _torqueProfilesService.ReadProfileFile(TorqueProfilesFile.ReferenceClose);
                               if (!string.IsNullOrEmpty(fileName)) fileNames.Add(fileName);

                               fileName = await _torqueProfilesService.ReadProfileFile(TorqueProfilesFile.ReferenceOpen);
                               if (!string.IsNullOrEmpty(fileName)) fileNames.Add(fileName);

                               }
                               finally
                               {
                                   IsBusy = false;
                               }
                               // IsBusy is cleared first because OpenFiles may show modal
                               // warnings. It is also cleared when a read throws.
                               OpenFiles(fileNames.ToArray());
                           },
                           () => _torqueProfilesService.CanRecordProfileCompare || _torqueProfilesService.CanRecordProfileReference));
            }
        }

        #endregion

        #region Constructor

        public TorqueProfilesChartViewModel(TorqueProfilesService torqueProfilesService)
        {
            _torqueProfilesService = torqueProfilesService;
            _thresholdSettings = torqueProfilesService.Settings.ThresholdSettings;

            // Each direction gets its own chart view model, built with its moving type. Both
            // receive the full file list in OpenFiles.
            OpenChartViewModel = new MovingTypeChartViewModel(TorquePositionMovingType.FromCloseToOpen);
            CloseChartViewModel = new MovingTypeChartViewModel(TorquePositionMovingType.FromOpenToClose);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Callers may pass any number of names. With none, the conversion yields an empty list and
        /// the outcome depends on what the two chart view models return for it.
        /// </summary>
        public void OpenFiles(params string[] chartFileNames)
        {
            var successful = false;

            var uiChartFiles = new List<UiChartFileTorquePosition>();
            try
            {
                // Both factories and the cast run for each name. An exception for any single file,
                // including a failed cast, drops the whole batch with one warning, so no file from
                // that call is opened.
                uiChartFiles = chartFileNames.Select(x => (UiChartFileTorquePosition) UiChartFileFactory.Create(ChartFileFactory.Create(x))).ToList();
            }
            catch
            {
                MessageBoxEx.ShowWarning(SoftwareTexts.T_TorqueProfilesChartViewModel_NovalidFilesFound);
                return;
            }

            // Because |= does not short-circuit, both view models always get the list. The result
            // is true if either of them reports success.
            successful |= OpenChartViewModel.OpenFiles(uiChartFiles, _thresholdSettings);
            successful |= CloseChartViewModel.OpenFiles(uiChartFiles, _thresholdSettings);

            if (!successful)
            {
                MessageBoxEx.ShowWarning(SoftwareTexts.T_TorqueProfilesChartViewModel_NovalidFilesFound);
                return;
            }

            // Open is added before close, so on a first load where both directions have data,
            // close-to-open comes first in MovingTypes.
            AddAvailableMovingType(OpenChartViewModel);
            AddAvailableMovingType(CloseChartViewModel);

            // Only a load that finds no selection sets a default, and it uses the first listed
            // direction; later loads keep the current selection.
            if (SelectedMovingType == 0)
            {
                SelectedMovingType = MovingTypes.Select(item => item.Value).First();
            }

            RaisePropertyChanged(nameof(AnyFileLoaded));
        }

        private void AddAvailableMovingType(MovingTypeChartViewModel vm)
        {
            if (!vm.AnyFileLoaded)
            {
                return;
            }

            // Stops the same direction from being listed twice when files are opened again.
            if (MovingTypes.Any(x => x.Value == vm.MovingType))
            {
                return;
            }

            MovingTypes.Add(new TranslatableValueDisplayItem<TorquePositionMovingType>(vm.MovingType, vm.TranslatableMovingType));
        }

        #endregion
    }
}
