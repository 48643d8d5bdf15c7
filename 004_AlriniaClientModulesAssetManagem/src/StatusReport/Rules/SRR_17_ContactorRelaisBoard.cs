/*
 * Decides from four device-config values, one configurable limit and two event codes whether the
 * actuator needs service. AnalyzeImpl passes revision 1 to AnalyzeImplRev1. That method returns
 * MissingValues as soon as any config value is absent. It then compares the quotient of values 163
 * and 164 with either sixty times the limit or the larger start count. Only when that check passes
 * does it open the event log and look for active events 2/563 and 3/718 through EventsSub10, where
 * any hit yields ErrorPending and otherwise the result is OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary><![CDATA[
    /// SRR_17
    /// Überprüfungsweg: Parameter aus Steuerungsdatei (PRM_4896, PRM_4897, PRM_163, PRM_164) und Eventlogdatei
    /// Regel:
    ///   Fehlt einer der Werte, so wird „Missing Values“ ausgegeben.
    ///   Ist PRM_163 oder PRM_164 gleich Null, so entfällt die Prüfung des Quotienten.
    ///   Sind PRM_4896 und PRM_4897 gleich Null: PRM_163 / PRM_164 > x * 60 → „Bitte planen Sie einen Service ein“ (ErrorPending)
    ///   Sonst: PRM_163 / PRM_164 > Max(PRM_4896, PRM_4897) → „Bitte planen Sie einen Service ein“ (ErrorPending)
    ///   Aktive Events (Klasse 2 / Code 563 oder Klasse 3 / Code 718) → ErrorPending, ansonsten ist die Regel „erfüllt“ (OK).
    /// Revision  Change
    /// 1         Initial
    /// ]]></summary>

    public class SRR_17_ContactorRelaisBoard : SRR_Base
    {
        #region constants
        /// <summary>
        /// Key shared by GetComparisionVariables, which registers the variable, and
        /// AnalyzeImplRev1, which reads it back through GetVariable, so both must use the same
        /// string.
        /// </summary>
        private const string CompValMaxRatioRunningTimeNumberOfStartsTag = @"MaxRatioRunningTimeNumberOfStarts";
        #endregion

        #region properties
        public override string ID { get { return @"SRR_17"; } }

        /// <summary>
        /// Must match the highest case handled in AnalyzeImpl, because a revision without a case
        /// there throws ArgumentOutOfRangeException.
        /// </summary>
        public override uint LatestRevision { get { return 1; } }

        public override TrafficLightColor CustomerColor { get { return TrafficLightColor.Yellow; } }

        public override TrafficLightColor ServiceColor { get { return TrafficLightColor.Yellow; } }

        public override ProductType[] ValidProducts { get; } = new ProductType[] // valid for all actuators
        {
            ProductType.All
        };
        #endregion

        #region ctor
        public SRR_17_ContactorRelaisBoard(StatusReportRuleConfigs statusReportRuleConfigs,
            List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {

        }
        #endregion

        #region base class implementation
        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            // Registers the single limit read in AnalyzeImplRev1, with a German label, an empty
            // unit and the numeric arguments 15, 0, int.MaxValue and 1.
            return new List<ComparisonVariable>
            {
                new ComparisonVariable(CompValMaxRatioRunningTimeNumberOfStartsTag,
                    @"Max. Quotient Motorlaufzeit zu Starts",
                    string.Empty,
                    15,
                    0,
                    int.MaxValue,
                    1)
            };
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            // The config file is checked first, so a missing file takes precedence over every
            // other result.
            var snapshotFileDeviceConfig = SnapshotFile.GetDeviceConfigFile();
            if (snapshotFileDeviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }
            // All four values are required even where the later branch does not use them; the
            // first absent one returns MissingValues and the rest are not read.
            var numberOfStartsSensor = snapshotFileDeviceConfig.GetNumericValue(4896); // [Starts]
            if (!numberOfStartsSensor.HasValue)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }
            var numberOfStartsLocal = snapshotFileDeviceConfig.GetNumericValue(4897); // [Starts]
            if (!numberOfStartsLocal.HasValue)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }
            var motorRunTime = snapshotFileDeviceConfig.GetNumericValue(163);
            if (!motorRunTime.HasValue)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }
            var measuringTime = snapshotFileDeviceConfig.GetNumericValue(164);
            if (!measuringTime.HasValue)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }
            var maxRatioRunningTimeNumberOfStarts = GetVariable(CompValMaxRatioRunningTimeNumberOfStartsTag); // [minutes]

            // When both start counts are zero, the configured threshold is used; when either is
            // non-zero, the larger start count becomes the threshold instead.
            if (numberOfStartsSensor == 0 &&
                 numberOfStartsLocal == 0)
            {
                // The zero guards skip the ratio check rather than divide by zero, and the decimal
                // cast keeps fractions. Example: 3600 / 2 = 1800 > 15 * 60 = 900 gives
                // ErrorPending, while 1800 / 2 = 900 does not, as the comparison is strict.
                if (motorRunTime != 0 && measuringTime != 0 &&
                    motorRunTime.Value / (decimal) measuringTime.Value > maxRatioRunningTimeNumberOfStarts * 60)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending); // error
                }
            }
            else if (motorRunTime != 0 && measuringTime != 0 &&
                     motorRunTime.Value / (decimal) measuringTime.Value > Math.Max(numberOfStartsSensor.Value, numberOfStartsLocal.Value))
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending); // error
            }

            // Reached only after the ratio check passed, so an unavailable event log never hides a
            // ratio ErrorPending.
            var snapshotFileEventLog = SnapshotFile.GetDeviceEventLogFile();
            if (snapshotFileEventLog == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }
            // Either active event pair alone is enough for ErrorPending; the log file is only
            // tested for null, while the events themselves come from EventsSub10.
            var relayBoardErrorEvents = EventsSub10.GetActiveBoolEvents(2, 563);
            if (relayBoardErrorEvents.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending); // error
            }
            var contactorRelayErrorEvents = EventsSub10.GetActiveBoolEvents(3, 718);
            if (contactorRelayErrorEvents.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending); // error
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
        #endregion
    }
}
