/*
 * Declares status rule SRR_6 for multiturn devices, Yellow for both customer and service. All of
 * its analysis comes from SRR_Base_ProcData, which receives the number 619 from the constructor.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_6_WarningHeating : SRR_Base_ProcData
    {
        #region Properties
        public override string ID
        {
            get
            {
                return "SRR_6"; 
            }
        }

        public override uint LatestRevision
        {
            get
            {
                return 1;
            }
        }


        public override TrafficLightColor CustomerColor { get { return TrafficLightColor.Yellow; }}

        public override TrafficLightColor ServiceColor { get { return TrafficLightColor.Yellow; }}

        public override ProductType[] ValidProducts { get; } = new ProductType[]
                    {
                        ProductType.AC_ActuatorsResources_DevGroup_Multiturn,
                    };
        #endregion

        #region Constructors
        /// <summary>
        /// 619 is the same code that SRR_66 uses to filter its group events. SRR_Base_ProcData
        /// decides how the number is used here.
        /// </summary>
        public SRR_6_WarningHeating(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 619)
        {
        }
        #endregion
    }
}
