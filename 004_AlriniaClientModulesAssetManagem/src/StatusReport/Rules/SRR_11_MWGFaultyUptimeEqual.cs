/*
 * MWG uptime rule whose analysis is done entirely by SRR_Base_MWG. Unlike SRR_10, it applies only
 * to the Unknown product type.
 */
using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_11_MWGFaultyUptimeEqual : SRR_Base_MWG
    {
        public override string ID => "SRR_11";
        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;
        public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Unknown };

        /// <summary>
        /// Passes true as the third base argument, where SRR_10 passes false.
        /// </summary>
        public SRR_11_MWGFaultyUptimeEqual(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules, true) { }
    }
}
