/*
 * Declares status rule SRR_79 for multiturn devices, Red for both customer and service.
 * SRR_Base_ProcData supplies the analysis, using the number 1655 that the constructor passes to
 * it.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_79_ErrorElectricShaftWireBrake : SRR_Base_ProcData
    {
        #region Properties

        public override string ID
        {
            get
            {
                return "SRR_79"; 
            }
        }

        public override uint LatestRevision
        {
            get
            {
                return 1;
            }
        }


        public override TrafficLightColor CustomerColor { get { return TrafficLightColor.Red; }}

        public override TrafficLightColor ServiceColor { get { return TrafficLightColor.Red; }}

        /// <summary>
        /// Only the multiturn product type is listed, matching SRR_77 and SRR_78.
        /// </summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[]
                    {
                        ProductType.AC_ActuatorsResources_DevGroup_Multiturn,
                    };

        #endregion

        #region Constructors

        /// <summary>
        /// 1655 is forwarded to the base constructor after the configs and sub-rules, and is the
        /// only value this class adds.
        /// </summary>
        public SRR_79_ErrorElectricShaftWireBrake(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 1655)
        {
        }
        #endregion
    }
}
