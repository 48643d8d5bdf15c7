/*
 * Judges whether the recorded motor-protect sensor warnings (value 170) are plausible against
 * value 163, the thermo faults logged up to the test bench check and the KPI motor run time.
 * AnalyzeImplRev1 first needs the config file, both config values and the event log, and each
 * absence returns its own result type, with MissingValues naming the parameter. It then tries four
 * OK conditions in turn, each returning a message that shows the values it used. It returns
 * ErrorPending only when none of them holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary><![CDATA[
    /// SRR_18
    /// Überprüfungsweg: Parameter aus Steuerungsdatei (PRM_163: NumberOfStarts; PRM_170: MotorProtectSensorWarnings) und Thermofehler aus der Eventlogdatei (bis TestBenchCheck)
    /// Regel:
    ///   PRM_170 = 0 → OK
    ///   PRM_163 / (X * 60) + Anzahl Thermofehler >= PRM_170 → OK (X = Max. Divisor Motorlaufzeit in min)
    ///   PRM_163 <= X * 60 → OK
    ///   Motorlaufzeit (KPI) <= X min → OK
    ///   Ansonsten ErrorPending.
    ///   Die Regel besagt, dass die gemittelte Zeit pro Fahrt * ausgewählter Minuteninput der Regel, durch die Nummer der Starts, zusammen mit der Thermofehler-Warnungen nicht kleiner werden darf als die Gesamtanzahl der Thermofehler-Warnungen während des gesamtes Lebens des Antriebs.
    /// 
    /// Revision  Change
    /// 1         Initial
    /// ]]></summary>

    public class SRR_18_CheckWiringToMotorProtectSensor : SRR_Base
    {
        #region constants
        /// <summary>
        /// Key shared by the registration in GetComparisionVariables and the GetVariable call in
        /// AnalyzeImplRev1.
        /// </summary>
        private const string CompValMaxRunningTimeDivisorTag = @"MaxRunningTimeDivisor";
        #endregion

        #region properties
        public override string ID { get { return @"SRR_18"; } }

        public override uint LatestRevision { get { return 1; } }

        public override TrafficLightColor CustomerColor { get { return TrafficLightColor.Yellow; } }

        public override TrafficLightColor ServiceColor { get { return TrafficLightColor.Yellow; } }

        public override ProductType[] ValidProducts { get; } = new ProductType[] // valid for all actuators
        {
            ProductType.All
        };
        #endregion

        #region ctor
        public SRR_18_CheckWiringToMotorProtectSensor(StatusReportRuleConfigs statusReportRuleConfigs,
            List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {

        }
        #endregion

        #region base class implementation
        /// <summary>
        /// Registers the divisor in minutes; every use either multiplies it by 60 or turns it into
        /// the minutes of a TimeSpan.
        /// </summary>
        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            return new List<ComparisonVariable>
            {
                new ComparisonVariable(CompValMaxRunningTimeDivisorTag,
                    @"Max.Divisor Motorlaufzeit",
                    @"min",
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
            var snapshotFileDeviceConfig = SnapshotFile.GetDeviceConfigFile();
            if (snapshotFileDeviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }
            var numberOfStarts = snapshotFileDeviceConfig.GetNumericValue(163); // [Starts]
            if (!numberOfStarts.HasValue)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues, @"PRM_163");
            }
            var motorProtectSensorWarnings =
                snapshotFileDeviceConfig.GetNumericValue(170);
            if (!motorProtectSensorWarnings.HasValue)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues, @"PRM_170");
            }

            // Thermofaults (bis TestBenchCheck)
            var snapshotFileEventLog = SnapshotFile.GetDeviceEventLogFile();
            // The event log is required even when value 170 is zero, so a missing log returns
            // EventlogFileNotAvailable before that OK case is reached.
            if (snapshotFileEventLog == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }
            // Counts only active events of class 3, code 270 among those stamped at or before
            // TestBenchCheckFinishedDate.
            var thermoFaultEvents = snapshotFileEventLog.EventLog.EventListOrdered.Where(x => (x.TimeStamp <= TestBenchCheckFinishedDate)).GetActiveBoolEvents(3, 270); // use TestBenchCheckFinishedDate to get events before test
            var thermoFaultsCount = thermoFaultEvents.Count();

            var divisor = GetVariable(CompValMaxRunningTimeDivisorTag);
            if (motorProtectSensorWarnings == 0)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $@"PRM_170 [{motorProtectSensorWarnings}] = 0");
            }
            // Example with divisor 15: 4500 / 900 = 5, plus 2 thermo faults gives 7, so 7 warnings
            // are OK and 8 fall through to the next checks.
            if (((numberOfStarts.Value/(divisor * 60)) + thermoFaultsCount) >= motorProtectSensorWarnings.Value)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $@"(((decimal)PRM_163 [{numberOfStarts}] / (x [{divisor}] * 60) + thermoFaultsCount [{thermoFaultsCount}]) >= PRM_170 [{motorProtectSensorWarnings}])) = True");
            }
            // Example: with divisor 15, any value up to 900 is OK regardless of the warning count.
            if (numberOfStarts.Value <= divisor * 60)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $@"(PRM_163 [{numberOfStarts}]  <= x [{divisor}] *60) = True");
            }
            // Used only when the KPI marks the run time as valid; the (int) cast drops any
            // fractional part of the divisor before it becomes minutes.
            if (KpiDataSet.KPIOverallValues.MotorRunTime.IsValid && KpiDataSet.KPIOverallValues.MotorRunTime.Value <= new TimeSpan(0, (int)divisor, 0))
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $@"(MotorRunTime (KPI) [{KpiDataSet.KPIOverallValues.MotorRunTime.Value}] <= x [{divisor}]minutes) = True");
            }
            // Unlike the OK results above, ErrorPending carries no message.
            return new AnalyzationResult(AnalyzationResultType.ErrorPending);
        }
        #endregion
    }
}
