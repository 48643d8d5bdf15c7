/*
 * Keeps the chart state for one movement direction of a torque/position profile. From a batch of
 * loaded chart files it picks the one reference file and the one compare file for its direction
 * and stores them. It then builds a ChartViewModel that shows the reference with the compare file
 * added. OpenFiles drives the whole flow: it subscribes to LimitsChanged so the chart redraws when
 * limits change, filters the batch through GetAndCheckFiles and updates the stored files through
 * CheckReloadCharts. A file type missing from a new batch keeps the file stored earlier, so the
 * reference and the compare file can come from different calls.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.Models;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.ViewModels;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.ViewModels
{
    public class MovingTypeChartViewModel : ViewModelBase
    {
        #region Fields

        private UiChartFile _currentReferenceFile;
        private UiChartFile _currentCompareFile;
        private ChartViewModel _chartViewModel;

        #endregion

        #region Properties

        /// <summary>
        /// Fixed at construction and used by GetAndCheckFiles to pick the files that belong to this
        /// chart.
        /// </summary>
        public TorquePositionMovingType MovingType { get; }

        public UiChartFile CurrentReferenceFile
        {
            get { return _currentReferenceFile; }
            set { Set(ref _currentReferenceFile, value); }
        }

        public UiChartFile CurrentCompareFile
        {
            get { return _currentCompareFile; }
            set { Set(ref _currentCompareFile, value); }
        }

        public ChartViewModel ChartViewModel
        {
            get { return _chartViewModel; }
            set { Set(ref _chartViewModel, value); }
        }

        /// <summary>
        /// Null when the moving type is neither of the two directions handled by
        /// GetTranslatableString.
        /// </summary>
        public TranslatableString TranslatableMovingType { get; }

        /// <summary>
        /// True once either file has been stored by CheckReloadCharts; the parent reads it to
        /// decide whether this direction can be selected.
        /// </summary>
        public bool AnyFileLoaded => CurrentReferenceFile != null || CurrentCompareFile != null;

        #endregion

        #region Constructor

        public MovingTypeChartViewModel(TorquePositionMovingType movingType)
        {
            MovingType = movingType;
            TranslatableMovingType = GetTranslatableString(movingType);
        }

        #endregion

        #region Methods

        public bool OpenFiles(List<UiChartFileTorquePosition> uiChartFiles, TorqueProfilesThresholdSettings thresholdSettings)
        {
            // Removing the handler before adding it leaves exactly one subscription when OpenFiles
            // runs again with the same settings object, so each limits change causes one redraw.
            thresholdSettings.LimitsChanged -= ThresholdSettingsOnLimitsChanged;
            thresholdSettings.LimitsChanged += ThresholdSettingsOnLimitsChanged;

            var currentReferenceFile = GetAndCheckFiles(uiChartFiles, MovingType, TorquePositionFileType.Reference);
            var currentCompareFile = GetAndCheckFiles(uiChartFiles, MovingType, TorquePositionFileType.Compare);

            if (currentReferenceFile != null)
            {
                // Only a newly found reference file gets the threshold settings; compare files are
                // not given them here.
                currentReferenceFile.ThresholdSettings = thresholdSettings;
            }

            // False only when neither file type matched; the stored files are then left untouched
            // and the caller counts this direction as not opened.
            var successfulFileCheck = CheckReloadCharts(currentReferenceFile, currentCompareFile);
            if (!successfulFileCheck)
            {
                return false;
            }

            // Checks the stored property, not the local result. A batch with only a compare file
            // still builds a chart if an earlier call stored a reference. With no reference at
            // all, the method warns and returns true: the batch counts as opened but no chart is
            // built.
            if (CurrentReferenceFile == null)
            {
                MessageBoxEx.ShowWarning(SoftwareTexts.T_MovingTypeChartViewModel_NoValidReferenceProfiileLoaded);
                return true;
            }

            // Each successful call replaces the previous ChartViewModel; CurrentCompareFile may
            // still be null here and is passed to AddFile as it is.
            ChartViewModel = new ChartViewModel(CurrentReferenceFile, false, false, false);
            ChartViewModel.AddFile(CurrentCompareFile);

            return true;
        }

        private TranslatableString GetTranslatableString(TorquePositionMovingType movingType)
        {
            switch (movingType)
            {
                case TorquePositionMovingType.FromCloseToOpen:
                    return new TranslatableString("T_TorqueProfilesSettingsViewModel_CloseOpen");
                case TorquePositionMovingType.FromOpenToClose:
                    return new TranslatableString("T_TorqueProfilesSettingsViewModel_OpenClose");
            }

            return null;
        }

        /// <summary>
        /// Returns the single file whose ChartFile is a ChartFileTorquePosition with the requested
        /// direction and file type. No match and more than one match both return null, so two
        /// reference files for the same direction are handled like no reference.
        /// </summary>
        private UiChartFileTorquePosition GetAndCheckFiles(IEnumerable<UiChartFileTorquePosition> uiChartFiles, TorquePositionMovingType movingType, TorquePositionFileType tpFileType)
        {
            var torquePositionFiles = uiChartFiles.Where(x =>
            {
                if (!(x.ChartFile is Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.ChartFileTorquePosition tpFile))
                {
                    return false;
                }

                return tpFile.MovingType == movingType && tpFile.FileType == tpFileType;
            }).ToList();

            if (!torquePositionFiles.Any())
            {
                return null;
            }

            if (torquePositionFiles.Count() > 1)
            {
                return null;
            }

            return torquePositionFiles.First();
        }

        /// <summary>
        /// Example: with reference A and compare B stored, a new batch holding only compare C
        /// leaves reference A and compare C. Only the case where both inputs are null returns
        /// false.
        /// </summary>
        private bool CheckReloadCharts(UiChartFile newRef, UiChartFile newComp)
        {
            if (newRef == null && newComp == null)
            {
                return false;
            }

            if (newRef != null && newComp == null)
            {
                CurrentReferenceFile = newRef;
                return true;
            }

            if (newRef == null && newComp != null)
            {
                CurrentCompareFile = newComp;
                return true;
            }

            CurrentReferenceFile = newRef;
            CurrentCompareFile = newComp;

            return true;
        }

        private void ThresholdSettingsOnLimitsChanged(object sender, System.EventArgs e)
        {
            // Null-conditional because limits can change before any chart has been built.
            ChartViewModel?.ClearAndRedrawSeries();
        }

        #endregion
    }
}
