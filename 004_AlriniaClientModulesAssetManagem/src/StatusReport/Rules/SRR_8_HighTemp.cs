/*
 * Raises a high-temperature warning from two start parameters in the device configuration and from
 * averages of temperature-time charts, each compared with a configurable threshold. Revision 1
 * averages the charts of sub-types 1 and 2. Revision 2 averages the Control, MWG and LCB sub-types
 * through a local helper and adds an LCB threshold. AnalyzeImpl selects the revision; in both, the
 * checks run in order and the first exceeded threshold returns ErrorPending. Missing or unparsable
 * parameters and missing charts become null and never trigger an error, while a missing
 * configuration file yields ConfigFileNotAvailable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// High temperature
    /// </summary>
    public class SRR_8_HighTemp : SRR_Base
    {
        /// <summary>
        /// Passes the configs and sub-rules unchanged to SRR_Base. The thresholds and the analysis
        /// come from the overrides below.
        /// </summary>
        public SRR_8_HighTemp(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        #region Comparision parameter tags

        /// <summary>
        /// Each tag links a definition in GetComparisionVariables to its GetVariable call. The LCB
        /// tag is read only by revision 2.
        /// </summary>
        private const string CompValMaxTempControlTag = "MaxTempControlTag";
        private const string CompValMaxTempMWGTag = "MaxTempMWGTag";
        private const string CompValAvgTempControlTag = "AvgTempControlTag";
        private const string CompValAvgTempMWGTag = "AvgTempMWGTag";
        private const string CompValAvgTempLCBTag = "AvgTempLCBTag";

        #endregion

        #region Object infos

        public override string ID { get; } = "SRR_8";
        /// <summary>
        /// Revision 2 is the newest case in AnalyzeImpl. Raising this value needs a matching case
        /// there, because other values throw.
        /// </summary>
        public override uint LatestRevision { get; } = 2;

        public override TrafficLightColor CustomerColor { get; } = TrafficLightColor.Yellow;
        public override TrafficLightColor ServiceColor { get; } = TrafficLightColor.Yellow;
        public override Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType[] ValidProducts { get; } =
        {
            Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.Generic
        };

        #endregion

        #region Protected and private methods

        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            // All five thresholds are in degrees Celsius, allowed from 0 to 120 in steps of 1. The
            // two maximum limits default to 73 and the three average limits default to 50.
            return new List<ComparisonVariable>
            {
                new ComparisonVariable(
                    tag: CompValMaxTempControlTag,
                    name: "Max. Temperatur Steuerung",
                    unit: AxisUnit.Celsius.GetUnitLabel(),
                    constValue: 73,
                    constValueMin: decimal.Zero,
                    constValueMax: 120,
                    constValueStep: 1),
                new ComparisonVariable(
                    tag: CompValMaxTempMWGTag,
                    name: "Max. Temperatur Steuereinheit",
                    unit: AxisUnit.Celsius.GetUnitLabel(),
                    constValue: 73,
                    constValueMin: decimal.Zero,
                    constValueMax: 120,
                    constValueStep: 1),
                new ComparisonVariable(
                    tag: CompValAvgTempControlTag,
                    name: "Durchschnittstemperatur Steuerung",
                    unit: AxisUnit.Celsius.GetUnitLabel(),
                    constValue: 50,
                    constValueMin: decimal.Zero,
                    constValueMax: 120,
                    constValueStep: 1),
                new ComparisonVariable(
                    tag: CompValAvgTempMWGTag,
                    name: "Durchschnittstemperatur Steuereinheit",
                    unit: AxisUnit.Celsius.GetUnitLabel(),
                    constValue: 50,
                    constValueMin: decimal.Zero,
                    constValueMax: 120,
                    constValueStep: 1),
                new ComparisonVariable(
                    tag: CompValAvgTempLCBTag,
                    name: "Durchschnittstemperatur LCB",
                    unit: AxisUnit.Celsius.GetUnitLabel(),
                    constValue: 50,
                    constValueMin: decimal.Zero,
                    constValueMax: 120,
                    constValueStep: 1)
            };
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();

                case 2:
                    return AnalyzeImplRev2();

                default:
                    // Only revisions 1 and 2 are handled; any other value throws.
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            #region Environmental effect

            Snapshot.SnapshotDetailFileDeviceConfig deviceConfig = SnapshotFile.GetDeviceConfigFile();
            if (deviceConfig == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);


            // PRM_4757 stays null if it is absent or not an integer. A null value makes the later
            // lifted comparisons false, so it cannot cause an error.
            int? prmStart = null;
            var prmStartAnalog = deviceConfig.Dataset.Parameter.FirstOrDefault(x => x.Id == "PRM_4757");
            if (prmStartAnalog != null &&
                int.TryParse(prmStartAnalog.Value, out int prmStartAnalogVal))
                prmStart = prmStartAnalogVal;

            int? prmAutomatic = null;
            var prmStartAutomatic = deviceConfig.Dataset.Parameter.FirstOrDefault(x => x.Id == "PRM_4760");
            if (prmStartAutomatic != null &&
                int.TryParse(prmStartAutomatic.Value, out int prmStartAnalogVal1))
                prmAutomatic = prmStartAnalogVal1;

            #endregion

            #region Main function

            Snapshot.SnapshotDetailFileChartFile chartControl = SnapshotFile.GetChartFile(Characteristics.Enums.ChartFileType.TemperatureTime, 1);
            // The average covers every chart value converted to Celsius. A missing chart leaves
            // null, which likewise skips its check.
            double? avgTempControl = chartControl == null ? null : chartControl.ChartFile.GetValuesInUnit(Characteristics.Enums.AxisUnit.Celsius).Average();

            Snapshot.SnapshotDetailFileChartFile chartMWG = SnapshotFile.GetChartFile(Characteristics.Enums.ChartFileType.TemperatureTime, 2);
            double? avgTempMWG = chartMWG == null ? null : chartMWG.ChartFile.GetValuesInUnit(Characteristics.Enums.AxisUnit.Celsius).Average();

            decimal maxTempControlThresh = GetVariable(CompValMaxTempControlTag);
            decimal maxTempMWGThresh = GetVariable(CompValMaxTempMWGTag);
            decimal avgTempControlThresh = GetVariable(CompValAvgTempControlTag);
            decimal avgTempMWGThresh = GetVariable(CompValAvgTempMWGTag);

            // Parameter values of 100 or more are ignored. Below 100 the comparison is strict, so
            // with the default 73 a value of 80 returns ErrorPending while 73 does not. PRM_4757
            // is checked against the control limit and PRM_4760 against the MWG limit.
            if (prmStart < 100 && prmStart > maxTempControlThresh) return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            if (prmAutomatic < 100 && prmAutomatic > maxTempMWGThresh) return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            // The average checks are inclusive: with the default 50, an average of exactly 50.0
            // already returns ErrorPending.
            if (avgTempControl >= (double)avgTempControlThresh) return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            if (avgTempMWG >= (double)avgTempMWGThresh) return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            #endregion

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
        /// <summary>
        /// Repeats revision 1 with the same parameter reads and checks. It selects charts by
        /// sub-type enum and adds the LCB average check at the end.
        /// </summary>
        private AnalyzationResult AnalyzeImplRev2()
        {
            #region Environmental effect

            Snapshot.SnapshotDetailFileDeviceConfig deviceConfig = SnapshotFile.GetDeviceConfigFile();
            if (deviceConfig == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);


            int? prmStart = null;
            var prmStartAnalog = deviceConfig.Dataset.Parameter.FirstOrDefault(x => x.Id == "PRM_4757");
            if (prmStartAnalog != null &&
                int.TryParse(prmStartAnalog.Value, out int prmStartAnalogVal))
                prmStart = prmStartAnalogVal;

            int? prmAutomatic = null;
            var prmStartAutomatic = deviceConfig.Dataset.Parameter.FirstOrDefault(x => x.Id == "PRM_4760");
            if (prmStartAutomatic != null &&
                int.TryParse(prmStartAutomatic.Value, out int prmStartAnalogVal1))
                prmAutomatic = prmStartAnalogVal1;

            #endregion

            #region Main function

            // Casts the sub-type to its integer value for the chart lookup and returns null when
            // no chart of that sub-type exists, so each sub-type is handled on its own.
            double? GetAverageTemp(ChartFileTemperatureTime.SubType subType)
            {
                Snapshot.SnapshotDetailFileChartFile chart = SnapshotFile
                    .GetChartFile(ChartFileType.TemperatureTime, (int)subType);
                return chart == null ? null : chart.ChartFile.GetValuesInUnit(AxisUnit.Celsius).Average();
            }

            double? avgTempControl = GetAverageTemp(ChartFileTemperatureTime.SubType.Control);
            double? avgTempMWG = GetAverageTemp(ChartFileTemperatureTime.SubType.MWG);
            double? avgTempLCB = GetAverageTemp(ChartFileTemperatureTime.SubType.LCB);

            decimal maxTempControlThresh = GetVariable(CompValMaxTempControlTag);
            decimal maxTempMWGThresh = GetVariable(CompValMaxTempMWGTag);
            decimal avgTempControlThresh = GetVariable(CompValAvgTempControlTag);
            decimal avgTempMWGThresh = GetVariable(CompValAvgTempMWGTag);
            decimal avgTempLCBThresh = GetVariable(CompValAvgTempLCBTag);

            // The order matches revision 1: parameters first, then the Control, MWG and LCB
            // averages. The first condition met decides the result.
            if (prmStart < 100 && prmStart > maxTempControlThresh) return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            if (prmAutomatic < 100 && prmAutomatic > maxTempMWGThresh) return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            if (avgTempControl >= (double)avgTempControlThresh) return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            if (avgTempMWG >= (double)avgTempMWGThresh) return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            if (avgTempLCB >= (double)avgTempLCBThresh) return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            #endregion

            // The result is OK only when no threshold was met or every compared value was null.
            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        #endregion
    }
}
