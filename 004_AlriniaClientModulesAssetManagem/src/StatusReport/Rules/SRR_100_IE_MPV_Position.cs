/*
 * Declares rule SRR_100 as red for both customer and service. Its analysis logic comes from
 * SRR_Base_ProcData, which this class parameterises with the value 1945.
 */
using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_100_IE_MPV_Position : SRR_Base_ProcData
    {
        public override string ID => "SRR_100";
        public override uint LatestRevision => 1;
        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;

        /// <summary>
        /// An array created with new ProductType[1] holds one default-valued element, which is the
        /// enum member with value 0.
        /// </summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        public SRR_100_IE_MPV_Position(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 1945)
        { }
    }
}
