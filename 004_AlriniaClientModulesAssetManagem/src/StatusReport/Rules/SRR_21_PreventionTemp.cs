/*
 * Counts interruptions in the first temperature-time chart of a snapshot and flags a pending error
 * once the count reaches a configurable maximum. An interruption is a break value lying between
 * two readings of 50 or above. Devices whose version in parameter 2218 is 5.1 or later are
 * reported OK without reading the chart. Each missing or unusable input ends the analysis early
 * with its own result type, checked in the order device config, version, version format, chart
 * file.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_21_PreventionTemp : SRR_Base
    {
        public override string ID => "SRR_21"; //Special BKS 2,x === RENLANIX 5.1!!

        public override uint LatestRevision => 1;

        public override TrafficLightColor CustomerColor => TrafficLightColor.None;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        public SRR_21_PreventionTemp(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        { }

        /// <summary>
        /// Tag of the maximum-interruptions variable; GetComparisionVariables and GetVariable must
        /// use this same string.
        /// </summary>
        private const string CompValMaxTempBreakValsTag = "MaxTempBreakVals";

        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            return new List<ComparisonVariable>
            {
                new ComparisonVariable(CompValMaxTempBreakValsTag,
                    "Max. Unterbrechungen",
                    string.Empty,
                    5,
                    0,
                    int.MaxValue,
                    1)
            };
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            if (revision == 1)
            {
                return AnalyzeImplRev1();
            }
            else
            {
                // Only revision 1 exists, so any other revision throws.
                throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            // A neighbouring reading counts as hot at 50 or above: 49 does not qualify, 50 does.
            bool CheckTemp(sbyte val) => val >= 50;

            SnapshotDetailFileDeviceConfig devCfgFile = SnapshotFile.GetDeviceConfigFile();

            if (devCfgFile == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);

            var version = devCfgFile.GetStringValue(nr: 2218);

            if (string.IsNullOrWhiteSpace(version))
                return new AnalyzationResult(AnalyzationResultType.MissingValues);

            // The unescaped dot matches any character, so a match such as "5-1" reaches
            // Version.TryParse and is reported as wrong format; for "5.0.3" only "5.0" is taken.
            var match = Regex.Match(version, @"[0-9]+.[0-9]+");

            if (!match.Success || !Version.TryParse(match.Value, out var parsedVersion))
                return new AnalyzationResult(AnalyzationResultType.VersionHasWrongFormat, $"PRM_2218 = {version}");

            // Version compares each component numerically, so 5.10 counts as later than 5.1, while
            // 4.12 and 5.0 go on to the chart check.
            if (parsedVersion >= new Version(5, 1))
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_2218 = {version}");

            var chartFileSnapshotDetailFile = SnapshotFile.GetChartFile(ChartFileType.TemperatureTime, 1);

            if (chartFileSnapshotDetailFile == null)
                return new AnalyzationResult(AnalyzationResultType.ChartFileNotAvailable);

            // The explicit cast throws InvalidCastException if the chart file is not of the
            // temperature-time type.
            var values = ((ChartFileTemperatureTime) chartFileSnapshotDetailFile.ChartFile).Values;

            var compValMaxBreakVals = GetVariable(CompValMaxTempBreakValsTag);

            int condBreakValsCnt = 0;

            // Only interior samples are tested so that both neighbours exist; with fewer than
            // three values the loop does not run and the count stays 0. Example: 55, break, 60,
            // break, 40 counts one, since the second break has a neighbour of 40.
            for (int idx = 1; idx < values.Count - 1; idx++)
            {
                if (values[idx] == chartFileSnapshotDetailFile.ChartFile.BreakValue
                    && CheckTemp(values[idx-1])
                    && CheckTemp(values[idx+1])
                   )
                    condBreakValsCnt++;
            }

            // Reaching the maximum, not only exceeding it, yields ErrorPending; below it, the
            // count is returned in the OK message.
            if (condBreakValsCnt >= compValMaxBreakVals)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            return new AnalyzationResult(AnalyzationResultType.OK, $"Break values count = {condBreakValsCnt}");
        }
    }
}
