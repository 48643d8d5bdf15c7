/*
 * Rule that passes all its analysis to SRR_Base_ProcData. It applies to the Unknown and
 * SqrMultiturn product types and is rated red for both customer and service.
 */
using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_111_PhaseControl : SRR_Base_ProcData
    {
        public override string ID => "SRR_111";
        public override uint LatestRevision => 1;
        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;
        public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Unknown, ProductType.SqrMultiturn };

        /// <summary>
        /// The 480 passed here is the only rule-specific constructor input to the base, alongside
        /// the configs and sub-rules.
        /// </summary>
        public SRR_111_PhaseControl(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules, 480) { }
    }
}
