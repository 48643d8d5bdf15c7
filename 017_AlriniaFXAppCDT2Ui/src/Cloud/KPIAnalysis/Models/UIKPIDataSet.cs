/*
 * Turns KPI analysis results into display-ready rows. UiKPIDataSet.Create copies the overall
 * values of one data set into strings, then adds one UiKPIDataSetFile per file in that set, each
 * built by the per-file Create. Every value is formatted once, at creation, with the current
 * culture and current software texts, so later culture or language changes show only after the
 * objects are rebuilt. Neither class raises property change notifications; only the file
 * collection is observable. A file row's RecommendedAction is not set by Create and must be
 * assigned later through SetStatusReportResult.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using DynamicData;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.Models
{
    /// <summary>
    /// Summary row for one device's data set; the fields below it are strings already formatted for
    /// display.
    /// </summary>
    public class UiKPIDataSet
    {
        /// <summary>
        /// Recomputed on every read by sorting the files. Returns null when the collection is
        /// empty. Because OrderByDescending is stable, when two files share the newest TimeStamp,
        /// the one earlier in the collection wins.
        /// </summary>
        public UiKPIDataSetFile LatestFile => UiKpiDataSetFiles.OrderByDescending(x => x.TimeStamp).FirstOrDefault();
        /// <summary>
        /// Empty when there are no files or when the newest file has no tag.
        /// </summary>
        public string DeviceTAG => LatestFile?.DeviceTAG ?? string.Empty;
        public string SerialNumber { get; set; }

        public string MostFrequentError { get; set; }
        public string LastOccurredError { get; set; }
        public string LongestPendingError { get; set; }
        public string Uptime { get; set; }
        public string MaxDetectedOperatingMode { get; set; }
        public string MedianDetectedOperatingMode { get; set; }
        public string AnalyzablePercentage { get; set; }
        public string AnalysisStart { get; set; }
        public string AnalysisEnd { get; set; }

        /// <summary>
        /// Unlike the per-file Create, this dereferences MaxDetectedKpiOperatingMode and
        /// MedianDetectedKpiOperatingMode without ?., so a null wrapper throws here. A null Value
        /// inside a wrapper still yields "-". Start and end are formatted with
        /// CultureInfo.CurrentCulture, so their text depends on the regional settings at the time
        /// of this call.
        /// </summary>
        public static UiKPIDataSet Create(KPIDataSet kpiDataSet)
        {
            var overallKpiValues = kpiDataSet.KPIOverallValues;

            var uiKpiDataSet = new UiKPIDataSet
            {
                SerialNumber = kpiDataSet.SerialNumber,

                AnalyzablePercentage = overallKpiValues.AnalyzablePercentage.ToString(true),
                AnalysisStart = overallKpiValues.AnalyseStart.ToString(CultureInfo.CurrentCulture),
                AnalysisEnd = overallKpiValues.AnalyseEnd.ToString(CultureInfo.CurrentCulture),
                Uptime = overallKpiValues.UptimePercentage.ToString(true),

                MostFrequentError = overallKpiValues.MostFrequentError.ToString(),
                LastOccurredError = overallKpiValues.LastOccurredError.ToString(),
                LongestPendingError = overallKpiValues.LongestPendingError.ToString(true),

                MaxDetectedOperatingMode = UiKPIDataSetFile.GetDetectedOpMode(overallKpiValues.MaxDetectedKpiOperatingMode.Value),
                MedianDetectedOperatingMode = UiKPIDataSetFile.GetDetectedOpMode(overallKpiValues.MedianDetectedKpiOperatingMode.Value)
            };

            // Files are added after the object initializer; the collection already exists because
            // property initializers run first. ObservableCollection has no AddRange of its own, so
            // this one is an extension from the imported DynamicData namespace.
            uiKpiDataSet.UiKpiDataSetFiles.AddRange(UiKPIDataSetFile.Create(kpiDataSet));

            return uiKpiDataSet;
        }

        /// <summary>
        /// Get-only, so the collection is never replaced; bindings see only items being added or
        /// removed.
        /// </summary>
        public ObservableCollection<UiKPIDataSetFile> UiKpiDataSetFiles { get; } = new ObservableCollection<UiKPIDataSetFile>();
    }

    /// <summary>
    /// One row per snapshot file. The private constructor means instances come only from the static
    /// Create methods.
    /// </summary>
    public class UiKPIDataSetFile
    {
        /// <summary>
        /// SnapshotFilename and RecommendedAction have private setters; only Create and
        /// SetStatusReportResult assign them.
        /// </summary>
        public string SnapshotFilename { get; private set; }
        public string SerialNumber { get; set; }
        public string OrderNumber { get; set; }
        public string DeviceTAG { get; set; }
        public string InfoString { get; set; }
        public DateTime TimeStamp { get; set; }
        public RecommendedAction RecommendedAction { get; private set; }
        public string AnalysisStart { get; set; }
        public string AnalysisEnd { get; set; }
        public string Uptime { get; set; }
        public string RotationDirectionIncorrectCount { get; set; }
        public string MostFrequentError { get; set; }
        public string LastOccurredError { get; set; }
        public string LongestPendingError { get; set; }
        public string MaxDetectedOperatingMode { get; set; }
        public string MedianDetectedOperatingMode { get; set; }
        public string MotorRunningTime { get; set; }
        public string MaxMotorRunningTimePerHour { get; set; }
        public string OperatingHours { get; set; }
        public string MotorStarts { get; set; }
        public string MaxMotorStartsPerHour { get; set; }
        public string MeanTorqueValue { get; set; }
        public string ThermalFaultsCount { get; set; }
        public string TorqueFaultsClose { get; set; }
        public string TorqueFaultsOpen { get; set; }
        public string LimitSwitchTrippingsClose { get; set; }
        public string LimitSwitchTrippingsOpen { get; set; }
        public string TorqueSwitchTrippingsClose { get; set; }
        public string TorqueSwitchTrippingsOpen { get; set; }
        public string MaxTempControls { get; set; }
        public string MinTempControls { get; set; }
        public string MaxTempMWG { get; set; }
        public string MinTempMWG { get; set; }
        public string MaxVibration { get; set; }
        public string MotorStrokeOperatingTimeOpen { get; set; }
        public string MotorStrokeOperatingTimeClose { get; set; }
        public string FullStrokeEquivalent { get; set; }
        public string ValveCycleCount { get; set; }
        public string FirmwareVersion { get; set; }
        public string TrippingTorqueClose { get; set; }
        public string TrippingTorqueOpen { get; set; }
        public string TypeOfEndPositionClosed { get; set; }
        public string TypeOfEndPositionOpened { get; set; }
        public string ClosingRotation { get; set; }
        public string AvailableBus { get; set; }
        public string ProfibusIdentNumber { get; set; }
        public string DP1SlaveAddress { get; set; }
        public string DP2SlaveAddress { get; set; }
        public string MD1SlaveAddress { get; set; }
        public string MD2SlaveAddress { get; set; }
        public string ProfinetIpAddress { get; set; }
        public string ProfinetDeviceName { get; set; }
        public string IdleTime { get; set; }
        public string ReversingPrevention { get; set; }
        public string SetpointToleranceOpen { get; set; }
        public string SetpointToleranceClose { get; set; }
        public string ProductionDate { get; set; }
        public string ProductName { get; set; }

        private UiKPIDataSetFile()
        {
        }

        [Localizable(false)]
        public void SetStatusReportResult(RecommendedAction recommendedAction)
        {
            RecommendedAction = recommendedAction;
        }

        /// <summary>
        /// Maps each file of the data set, in its original order, into a new list; a data set with
        /// no files gives an empty list.
        /// </summary>
        public static List<UiKPIDataSetFile> Create(KPIDataSet kpiDataSetFile)
        {
            var uiKpiDataSetList = new List<UiKPIDataSetFile>();

            foreach (var kpiDataSetFileItem in kpiDataSetFile.KPIDataSetFiles)
            {
                uiKpiDataSetList.Add(Create(kpiDataSetFileItem));
            }

            return uiKpiDataSetList;
        }

        /// <summary>
        /// All values come from KpiValues except the identity fields, which come from the file
        /// itself. FirmwareVersion takes the raw Value instead of a formatted string. The operating
        /// modes use ?., so a missing wrapper passes null to GetDetectedOpMode and shows "-".
        /// </summary>
        public static UiKPIDataSetFile Create(KPIDataSetFile kpiDataSetFile)
        {
            var kpiValues = kpiDataSetFile.KpiValues;

            var uiKpiDataSetFile = new UiKPIDataSetFile
            {
                TimeStamp = kpiDataSetFile.KpiValues.TimeStamp,
                SnapshotFilename = kpiDataSetFile.SnapshotFileName,
                InfoString = kpiDataSetFile.InfoText,
                SerialNumber = kpiDataSetFile.SerialNumber,
                OrderNumber = kpiDataSetFile.OrderNumber,
                DeviceTAG = kpiDataSetFile.DeviceTAG,
                AnalysisStart = kpiValues.AnalyseStart.ToString(CultureInfo.CurrentCulture),
                AnalysisEnd = kpiValues.AnalyseEnd.ToString(CultureInfo.CurrentCulture),
                Uptime = kpiValues.UptimePercentage.ToString(true),
                RotationDirectionIncorrectCount = kpiValues.RotationDirectionIncorrectCount.ToString(),
                MostFrequentError = kpiValues.MostFrequentError.ToString(),
                LastOccurredError = kpiValues.LastOccurredError.ToString(),
                LongestPendingError = kpiValues.LongestPendingError.ToString(true),
                MaxDetectedOperatingMode = GetDetectedOpMode(kpiValues.MaxDetectedKpiOperatingMode?.Value),
                MedianDetectedOperatingMode = GetDetectedOpMode(kpiValues.MedianDetectedKpiOperatingMode?.Value),
                FirmwareVersion = kpiValues.FirmwareVersion.Value,
                FullStrokeEquivalent = kpiValues.FullStrokeEquivalent.ToString(),
                ValveCycleCount = kpiValues.ValveCycleCount.ToString(),
                MaxMotorStartsPerHour = kpiValues.MaxMotorStartsPerHour.ToString(),
                MotorStarts = kpiValues.MotorStarts.ToString(),
                MaxMotorRunningTimePerHour = kpiValues.MaxMotorRunningTimePerHour.ToString(),
                MotorRunningTime = kpiValues.MotorRunTime.ToString(),
                OperatingHours = kpiValues.OperatingHours.ToString(),
                MeanTorqueValue = kpiValues.MeanTorqueValue.ToString(true),
                TorqueFaultsClose = kpiValues.TorqueFaultsClose.ToString(),
                TorqueFaultsOpen = kpiValues.TorqueFaultsOpen.ToString(),
                LimitSwitchTrippingsClose = kpiValues.LimitSwitchTrippingsClose.ToString(),
                LimitSwitchTrippingsOpen = kpiValues.LimitSwitchTrippingsOpen.ToString(),
                TorqueSwitchTrippingsClose = kpiValues.TorqueSwitchTrippingsClose.ToString(),
                TorqueSwitchTrippingsOpen = kpiValues.TorqueSwitchTrippingsOpen.ToString(),
                MinTempControls = kpiValues.MinTempControls.ToString(true),
                MaxTempControls = kpiValues.MaxTempControls.ToString(true),
                MinTempMWG = kpiValues.MinTempMWG.ToString(true),
                MaxTempMWG = kpiValues.MaxTempMWG.ToString(true),
                MaxVibration = kpiValues.MaxVibration.ToString(true),
                ThermalFaultsCount = kpiValues.ThermalFaultsCount.ToString(),
                MotorStrokeOperatingTimeClose = kpiValues.MotorStrokeOperatingTimeClose.ToString(),
                MotorStrokeOperatingTimeOpen = kpiValues.MotorStrokeOperatingTimeOpen.ToString(),
                TypeOfEndPositionClosed = kpiValues.TypeOfEndPositionClosed.ToString(),
                TypeOfEndPositionOpened = kpiValues.TypeOfEndPositionOpened.ToString(),
                TrippingTorqueClose = kpiValues.TrippingTorqueClose.ToString(true),
                TrippingTorqueOpen = kpiValues.TrippingTorqueOpen.ToString(true),
                ClosingRotation = kpiValues.ClosingRotation.ToString(),
                AvailableBus = kpiValues.AvailableBus.ToString(),
                ProfibusIdentNumber = kpiValues.ProfibusIdentNumber.ToString(),
                DP1SlaveAddress = kpiValues.DP1SlaveAddress.ToString(),
                DP2SlaveAddress = kpiValues.DP2SlaveAddress.ToString(),
                MD1SlaveAddress = kpiValues.MD1SlaveAddress.ToString(),
                MD2SlaveAddress = kpiValues.MD2SlaveAddress.ToString(),
                ProfinetDeviceName = kpiValues.ProfinetDeviceName.ToString(),
                ProfinetIpAddress = kpiValues.ProfinetIpAddress.ToString(),
                IdleTime = kpiValues.IdleTime.ToString(true),
                ReversingPrevention = kpiValues.ReversingPrevention.ToString(true),
                SetpointToleranceClose = kpiValues.SetpointToleranceClose.ToString(true),
                SetpointToleranceOpen = kpiValues.SetpointToleranceOpen.ToString(true),
                ProductionDate = kpiValues.ProductionDate.ToString(),
                ProductName = kpiValues.ProductName.ToString()

            };

            return uiKpiDataSetFile;
        }

        /// <summary>
        /// Returns "-" for a null mode. ModulatingDuty is shown as S4 with a percent value, and
        /// every other operating mode as S2 with minutes. The DateCouple text in parentheses is
        /// added only when its TimeSpan is not zero. For example, ModulatingDuty with Value 25 and
        /// a zero span gives the modulating-duty text followed by " S4-25 %". The same value as any
        /// other mode, with a non-zero span, gives the control-duty text, " S2-25 min" and then "
        /// (" + DateCouple.ToString(false) + ")".
        /// </summary>
        public static string GetDetectedOpMode(KPIOperatingMode opMode)
        {
            var opModeString = "-";

            if (opMode == null)
            {
                return opModeString;
            }

            // DateCouple is read without a null check, so a mode without one throws here.
            var opModeBraces = opMode.DateCouple.TimeSpan != TimeSpan.Zero ? " (" + opMode.DateCouple.ToString(false) + ")" : string.Empty;

            if (opMode.OperatingMode == OperatingMode.ModulatingDuty)
            {
                opModeString = $"{SoftwareTexts.T_KPIAnalysis_ModulatingDuty} S4-{opMode.Value} %{opModeBraces}";
            }
            else
            {
                opModeString = $"{SoftwareTexts.T_KPIAnalysis_ControlDuty} S2-{opMode.Value} min{opModeBraces}";
            }

            return opModeString;
        }
    }
}
