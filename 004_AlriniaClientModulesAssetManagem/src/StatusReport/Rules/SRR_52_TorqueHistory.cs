/*
 * Evaluates rule SRR_52 by counting peak-to-trough swings in chart data that fall inside
 * configurable bounds. GetComparisionVariables declares four thresholds, and AnalyzeImplRev1 reads
 * them back by tag through GetVariable. Each chart is read in percent units and scanned by
 * GetDataStatistics into alternating high/low pairs; the rule reports ErrorPending when enough
 * pairs meet every bound. The TorquePositionClose chart is checked first, and the
 * TorquePositionOpen chart only when the close chart does not already report ErrorPending.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
    using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

    /// <summary>
    /// SRR_52 Störung "Wiederkehrende Drehmomentspitzen außerhalb des Normalbereichs"
    /// </summary>
    public class SRR_52_TorqueHistory : SRR_Base
    {
        /// <summary>
        /// These tag keys are shared by GetComparisionVariables and the GetVariable lookups, so
        /// renaming one side alone breaks the match.
        /// </summary>
        private const string MaxDeltaYTag = "MaxDeltaYTag";
        private const string MinDeltaYTag = "MinDeltaYTag";
        private const string MinDeltaXTag = "MinDeltaXTag";
        private const string MinCountTag = "MinCountTag";

        /// <summary>The ID</summary>
        public override string ID => "SRR_52";

        /// <summary>The latest revision</summary>
        public override uint LatestRevision => 1;

        /// <summary>Customer color</summary>
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        /// <summary>Service color</summary>
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <summary>Valid products</summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        /// <summary>Initializes a new instance of the <see cref="SRR_52_TorqueHistory" /> class.</summary>
        /// <param name="statusReportRuleConfigs">The configuration.</param>
        /// <param name="subRules">The sub rules.</param>
        public SRR_52_TorqueHistory(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        /// <inheritdoc />
        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            return new List<ComparisonVariable>
                       {
                           new ComparisonVariable(MaxDeltaYTag, "Maximales Delta Y", "%", 20m, 1m, 100m, 1m),
                           new ComparisonVariable(MinDeltaYTag, "Minimales Delta Y", "%", 5m, 1m, 100m, 1m),
                           new ComparisonVariable(MinDeltaXTag, "Minimales Delta X", "‰",	4m, 1m,	10000m,	1m),
                           new ComparisonVariable(MinCountTag, "Anzahl Perioden zum Auslösen",string.Empty,	20m, 1m, 10000m, 1m),
                       };
        }

        /// <inheritdoc />
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return this.AnalyzeImplRev1();
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            // The three delta thresholds are cast to double? so they can be compared with DeltaY
            // and DeltaX; a null threshold makes its lifted comparison false, and then no pair can
            // qualify.
            var maxDeltaY = (double?)this.GetVariable(MaxDeltaYTag);
            var minDeltaY = (double?)this.GetVariable(MinDeltaYTag);
            var minDeltaX = (double?)this.GetVariable(MinDeltaXTag);
            var minCount = this.GetVariable(MinCountTag);

            // This local function serves both chart directions; a missing chart yields
            // ChartFileNotAvailable rather than OK.
            AnalyzationResult AnalyzeChartFile(ChartFileType chartFileType)
            {
                var chartFile = this.SnapshotFile.GetChartFile(chartFileType, 4);
                if (chartFile == null)
                {
                    return new AnalyzationResult(AnalyzationResultType.ChartFileNotAvailable);
                }

                var dataStatistics = GetDataStatistics(chartFile.ChartFile.GetValuesInUnit(AxisUnit.Percent));
                // A pair counts when DeltaY lies between minDeltaY and maxDeltaY inclusive and
                // DeltaX is at least minDeltaX; for example, with minCount 20, twenty qualifying
                // pairs give ErrorPending and nineteen give OK.
                return new AnalyzationResult(dataStatistics.ExtremePoints.Count(x => x.DeltaY <= maxDeltaY && x.DeltaY >= minDeltaY && x.DeltaX >= minDeltaX) >= minCount ? AnalyzationResultType.ErrorPending : AnalyzationResultType.OK);
            }

            var resultClose = AnalyzeChartFile(ChartFileType.TorquePositionClose);
            // An ErrorPending result from the close chart is returned directly; otherwise the open
            // chart's result is returned, so a missing close chart goes unreported whenever the
            // open chart exists.
            return resultClose.ResultType == AnalyzationResultType.ErrorPending ? resultClose : AnalyzeChartFile(ChartFileType.TorquePositionOpen);
        }

        /// <summary>
        /// Needs at least two values, because values[0] and values[1] are read before the loop. The
        /// direction flag flips at each turning point: a high is recorded when the curve was rising
        /// and the next value is lower, and a low when it was falling and the next value is higher.
        /// Example: 0,5,1,6,2 starts rising, records high (1,5), then low (2,1), and emits a pair
        /// with DeltaY 4 and DeltaX 1. It then records high (3,6), which stays unpaired at the end.
        /// </summary>
        private static DataStatistics GetDataStatistics(IReadOnlyList<double> values)
        {
            var result = new DataStatistics();
            KeyValuePair<int, double>? currentHigh = null;
            KeyValuePair<int, double>? currentLow = null;
            var isRising = values[0] <= values[1];

            // The index runs from 1 to Count-2, so values[i + 1] is always in range; the first and
            // last values are never recorded as extremes.
            for (var i = 1; i < values.Count - 1; i++)
            {
                if (isRising && values[i + 1] < values[i])
                {
                    currentHigh = new KeyValuePair<int, double>(i, values[i]);
                    isRising = false;
                }
                else if (!isRising && values[i + 1] > values[i])
                {
                    currentLow = new KeyValuePair<int, double>(i, values[i]);
                    isRising = true;
                }

                // A pair is emitted as soon as both a high and a low are held, in either order.
                // Both are then cleared, so each turning point belongs to at most one pair.
                if (currentHigh != null && currentLow != null)
                {
                    result.ExtremePoints.Add(new ExtremePointPair(currentHigh, currentLow));
                    currentHigh = null;
                    currentLow = null;
                }

                if (result.Maximum < values[i] || i == 0)
                {
                    result.Maximum = values[i];
                }

                if (result.Minimum > values[i] || i == 0)
                {
                    result.Minimum = values[i];
                }
            }

            return result;
        }

        private class DataStatistics
        {
            public double Maximum { get; set; }

            public double Minimum { get; set; }

            public List<ExtremePointPair> ExtremePoints { get; } = new List<ExtremePointPair>();
        }

        private class ExtremePointPair
        {
            public KeyValuePair<int, double>? High { get; }

            public KeyValuePair<int, double>? Low { get; }

            /// <summary>
            /// Both deltas are null if either point is null. DeltaX is the absolute index distance
            /// because the low may come before or after the high.
            /// </summary>
            public double? DeltaY => this.High?.Value - this.Low?.Value;

            public double? DeltaX
            {
                get
                {
                    var delta = this.High?.Key - this.Low?.Key;
                    return delta.HasValue ? Math.Abs(delta.Value) : null;
                }
            }

            public ExtremePointPair(KeyValuePair<int, double>? high, KeyValuePair<int, double>? low)
            {
                this.High = high;
                this.Low = low;
            }
        }
    }
}
