/*
 * Checks the snapshot's runtime-torque chart against two configurable limits. It sums the first
 * seven percent values under the MoveClose tag and the seven values starting at index 18 under the
 * MoveOpen tag, then compares each sum with its limit. Both limits are declared in
 * GetComparisionVariables, which SRR_Base.GetDefaultConfig copies into the default configuration,
 * and are fetched with GetVariable by the same tags. Either sum above its limit gives
 * ErrorPending, shown yellow to customer and service.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#endregion

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_9_DesignTooSmall : SRR_Base
    {
        #region Constants

        /// <summary>
        /// These constants are used both to declare the variables and to look them up, so the two
        /// sides always agree on the key.
        /// </summary>
        public const string CompValMoveCloseTag = "MoveClose";
        public const string CompValMoveOpenTag = "MoveOpen";

        #endregion

        #region Constructors

        public SRR_9_DesignTooSmall(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        #endregion

        #region Properties

        public override string ID
        {
            get { return "SRR_9"; }
        }

        public override uint LatestRevision
        {
            get { return 1; }
        }

        public override TrafficLightColor CustomerColor
        {
            get { return TrafficLightColor.Yellow; }
        }

        public override TrafficLightColor ServiceColor
        {
            get { return TrafficLightColor.Yellow; }
        }

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        #endregion
        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            return new List<ComparisonVariable>
            {
                new ComparisonVariable(CompValMoveCloseTag, "Summe Drehmoment Fahrtrichtung ZU",
                    AxisUnit.Percent.GetUnitLabel(), 25m, 0m, 100m, 1m),
                new ComparisonVariable(CompValMoveOpenTag, "Summe Drehmoment Fahrtrichtung AUF",
                    AxisUnit.Percent.GetUnitLabel(), 25m, 0m, 100m, 1m)
            };
        }

        /// <summary>
        /// Only revision 1 is implemented; other values throw.
        /// </summary>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            AnalyzationResult res;
            switch (revision)
            {
                case 1:
                    res = AnalyzeImplRev1();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("revision", revision, null);
            }

            return res;
        }

        #region Public Methods and Operators

        private AnalyzationResult AnalyzeImplRev1()
        {
            // Only the first runtime-torque chart is used if several exist.
            var theGetChartFile = SnapshotFile.GetChartFiles(ChartFileType.RuntimeTorque)
                .FirstOrDefault();
            if (theGetChartFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ChartFileNotAvailable);
            }

            const int LastValuesForPeriofOfTimeToConsider = 7;

            var cls = theGetChartFile.ChartFile.GetValuesInUnit(AxisUnit.Percent);
            // Take and Skip clamp to the available length. With 20 values, the opening sum covers
            // only indices 18 and 19; with 18 or fewer values it is 0 and cannot exceed a
            // non-negative limit.
            double closingSum = cls.Take(LastValuesForPeriofOfTimeToConsider).Sum();
            double openingSum = cls.Skip(18).Take(LastValuesForPeriofOfTimeToConsider).Sum();

            decimal closingLimit = this.GetVariable(CompValMoveCloseTag);
            decimal openingLimit = this.GetVariable(CompValMoveOpenTag);

            // The comparison is strictly greater than. Seven values of 4 % sum to 28 and exceed a
            // limit of 25, while a sum of exactly 25 stays OK.
            if (closingSum > (double)closingLimit || openingSum > (double)openingLimit)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
        
        #endregion
    }
}
