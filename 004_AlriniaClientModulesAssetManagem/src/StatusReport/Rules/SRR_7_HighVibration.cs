/*
 * Flags high vibration from a snapshot in two stages. The first stage compares a
 * device-configuration parameter with a maximum-vibration limit. The second compares the first
 * value of the frequency-acceleration chart with a percentage limit. Both limits are comparison
 * variables declared with defaults and ranges in GetComparisionVariables and read back during
 * analysis through the same tag constants. AnalyzeImpl dispatches by revision, and revision 1 is
 * the only one. A missing device configuration or a missing chart yields a not-available result
 * instead of OK.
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
    /// High vibration
    /// </summary>
    public class SRR_7_HighVibration : SRR_Base
    {
        #region Comparision parameter tags

        /// <summary>
        /// These tag constants are used both in the variable definitions and in the GetVariable
        /// calls, so the two sides stay matched.
        /// </summary>
        private const string CompValMaxVibrationTag = "MaxVibration";
        private const string CompValLimitFirstPillarTag = "LimitFirstPillar";

        #endregion

        #region Object infos

        public override string ID { get; } = "SRR_7";
        public override uint LatestRevision { get; } = 1;
        public override TrafficLightColor CustomerColor { get; } = TrafficLightColor.Yellow;
        public override TrafficLightColor ServiceColor { get; } = TrafficLightColor.Yellow;
        public override Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType[] ValidProducts { get; } =
        {
            Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.Generic
        };

        #endregion

        #region Constructors

        public SRR_7_HighVibration(
            StatusReportRuleConfigs statusReportRuleConfigs,
            List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        #endregion

        #region Protected and private methods
        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            // The defaults are 1.9 g, allowed from 0 to 10 in steps of 0.1, and 90 %, allowed from
            // 0 to 100 in steps of 1.
            return new List<ComparisonVariable>
            {
                new ComparisonVariable(
                    tag: CompValMaxVibrationTag,
                    name: "Grenzwert maximale Vibration",
                    unit: Characteristics.Enums.AxisUnit.g.GetUnitLabel(),
                    constValue: 1.9m,
                    constValueMin: decimal.Zero,
                    constValueMax: 10,
                    constValueStep: 0.1m),
                new ComparisonVariable(
                    tag: CompValLimitFirstPillarTag,
                    name: "Grenzwert 1. Säule der Frequenz-Beschleunigung-Kennlinie",
                    unit: Characteristics.Enums.AxisUnit.Percent.GetUnitLabel(),
                    constValue: 90,
                    constValueMin: decimal.Zero,
                    constValueMax: 100m,
                    constValueStep: 1)
            };
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();

                // Any revision other than 1 throws, so LatestRevision must stay in step with the
                // cases handled here.
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            #region Check for environmental effect

            Snapshot.SnapshotDetailFileDeviceConfig deviceConfig = SnapshotFile.GetDeviceConfigFile();
            if (deviceConfig == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);

            const string PrmOscillationAlarmTag = "PRM_5061";

            var prmOscAlarm = deviceConfig.Dataset.Parameter.FirstOrDefault(x => x.Id == PrmOscillationAlarmTag);
            decimal limitFirstPillarOsc = GetVariable(CompValLimitFirstPillarTag);
            decimal maxVibration = GetVariable(CompValMaxVibrationTag);
            // The parameter value is compared with the g limit times 1000. With the default 1.9
            // the cutoff is 1900, so a stored 2000 returns ErrorPending and 1900 does not. If the
            // parameter is absent, this check is skipped.
            if (prmOscAlarm != null &&
                int.Parse(prmOscAlarm.Value) > maxVibration * 1000)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            #endregion

            #region Environmental effect

            // This point is reached only when the parameter check passed, so a missing chart is
            // reported only in that case.
            Snapshot.SnapshotDetailFileChartFile chartFile =
                SnapshotFile.GetChartFiles(Characteristics.Enums.ChartFileType.FrequencyAcceleration).FirstOrDefault();
            if (chartFile == null)
                return new AnalyzationResult(AnalyzationResultType.ChartFileNotAvailable);

            // Only the first chart value, converted to percent, is used. With the default limit of
            // 90, a first value of 85 returns ErrorPending and 95 falls through to OK.
            double fft = chartFile.ChartFile.GetValuesInUnit(Characteristics.Enums.AxisUnit.Percent).First();
            if (fft < (double)limitFirstPillarOsc)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            #endregion

            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        #endregion
    }
}
