/*
 * Defines a rule with ID SRR_X that shows yellow to both customer and service. For revision 1 it
 * returns OK once both the device configuration and the event log exist, and any other revision
 * throws ArgumentOutOfRangeException. It declares no comparison variables of its own.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Collections.Generic;
    using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
    using EventLog;

    public class SRR_X_NAME : SRR_Base
    {
        /// <summary>
        /// nameof yields the text "CompValTag", the same key text that SUB_10_CurrentEvent uses for
        /// its day limit.
        /// </summary>
        private const string CompValTag = nameof(CompValTag);

        #region SRRProperties
        public override string ID => "SRR_X";

        public override uint LatestRevision => 1;

        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <summary>
        /// Created with one element, which holds the default ProductType value.
        /// </summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];
        #endregion SRRProperties

        public SRR_X_NAME(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            return new List<ComparisonVariable>();
        }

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
            if (SnapshotFile.GetDeviceConfigFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // Checked after the configuration, so a snapshot missing both files reports
            // ConfigFileNotAvailable.
            if (SnapshotFile.GetDeviceEventLogFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            GetVariable(CompValTag);

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
