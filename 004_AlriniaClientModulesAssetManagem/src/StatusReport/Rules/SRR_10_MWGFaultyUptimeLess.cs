/*
 * MWG uptime rule whose analysis is done entirely by SRR_Base_MWG. It sets only its ID, its colors
 * and the product types it applies to, which are Unknown and SqrMultiturn.
 */
using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_10_MWGFaultyUptimeLess : SRR_Base_MWG
    {
        public override string ID => "SRR_10";
        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;
        public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Unknown, ProductType.SqrMultiturn };

        /// <summary>
        /// Passes false as the third base argument, where SRR_11 passes true.
        /// </summary>
        public SRR_10_MWGFaultyUptimeLess(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules, false) { }
    }
}
