/*
 * Declares status rule SRR_72, Red for both customer and service, valid for multiturn and
 * part-turn devices. SRR_Base_ProcData supplies the analysis and receives the number 302 from the
 * constructor.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_72_PhaseError : SRR_Base_ProcData
    {
        #region Properties

        public override string ID
        {
            get
            {
                return "SRR_72"; 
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
        /// Unlike the multiturn-only rules, this one also covers part-turn devices.
        /// </summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[]
                    {
                        ProductType.AC_ActuatorsResources_DevGroup_Multiturn,
                        ProductType.AC_ActuatorsResources_DevGroup_Part_Turn,
                    };

        #endregion

        #region Constructors

        /// <summary>
        /// 302 is the only rule-specific input passed to the base class; changing it changes the
        /// data the inherited analysis works on.
        /// </summary>
        public SRR_72_PhaseError(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 302)
        {
        }
        #endregion
    }
}
