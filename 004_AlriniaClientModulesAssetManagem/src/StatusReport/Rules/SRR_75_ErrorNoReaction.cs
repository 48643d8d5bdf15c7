/*
 * Declares status rule SRR_75, Red for both customer and service, for three product types:
 * multiturn, part-turn and actuating elements. SRR_Base_ProcData performs the analysis using the
 * number 718 that the constructor passes in.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_75_ErrorNoReaction : SRR_Base_ProcData
    {
        #region Properties

        public override string ID
        {
            get
            {
                return "SRR_75"; 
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
        /// This list has three entries, so it covers more product types than the multiturn-only
        /// rules around it.
        /// </summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[]
                    {
                        ProductType.AC_ActuatorsResources_DevGroup_Multiturn,
                        ProductType.AC_ActuatorsResources_DevGroup_Part_Turn,
                        ProductType.AC_ActuatorsResources_DevGroup_Actuating_Elements,
                    };

        #endregion

        #region Constructors

        /// <summary>
        /// 718 is handed to the base constructor after the configs and sub-rules; no other
        /// behaviour is defined in this class.
        /// </summary>
        public SRR_75_ErrorNoReaction(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 718)
        {
        }
        #endregion
    }
}
