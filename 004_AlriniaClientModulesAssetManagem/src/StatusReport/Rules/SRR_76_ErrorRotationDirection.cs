/*
 * Declares status rule SRR_76, Red for both customer and service, for multiturn, part-turn and
 * actuating-element devices. The analysis comes from SRR_Base_ProcData, which receives the number
 * 1563 from the constructor.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_76_ErrorRotationDirection : SRR_Base_ProcData
    {
        #region Properties

        public override string ID
        {
            get
            {
                return "SRR_76"; 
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
        /// Same three product types as SRR_75, so both rules apply to the same set of devices.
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
        /// 1563 is the only rule-specific input forwarded to SRR_Base_ProcData; editing it changes
        /// what the inherited analysis reads.
        /// </summary>
        public SRR_76_ErrorRotationDirection(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 1563)
        {
        }
        #endregion
    }
}
