/*
 * Maintenance-age rule that defines one configurable comparison variable and passes its value to
 * the shared evaluation in SRR_Base_Maintenance.AnalyzeImplRev1Base. GetComparisionVariables
 * declares the variable, and AnalyzeImplRev1 reads it back under the same tag.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_104_ReqMaintenanceAge : SRR_Base_Maintenance
    {
        /// <summary>
        /// The variable definition and the GetVariable lookup both use this tag. Both must keep the
        /// same string, or the lookup will not find the configured value.
        /// </summary>
        private const string MAX_MAINTENANCE_YEARS_TAG = "MaxMaintenanceYears104";

        public override string ID => "SRR_104";
        public override uint LatestRevision => 1;
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;
        public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Unknown };

        public SRR_104_ReqMaintenanceAge(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }

        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            // Passes 18, 0, 999 and 1 after the label "Limit" and the unit "Years". The
            // ComparisonVariable constructor sets what each of these numbers means.
            return new List<ComparisonVariable>
            {
                new ComparisonVariable(MAX_MAINTENANCE_YEARS_TAG, "Limit", "Years", 18M, 0M, 999M, 1)
            };
        }

        /// <summary>
        /// Only revision 1 is handled; any other revision throws.
        /// </summary>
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
            return AnalyzeImplRev1Base(GetVariable(MAX_MAINTENANCE_YEARS_TAG));
        }
    }
}
