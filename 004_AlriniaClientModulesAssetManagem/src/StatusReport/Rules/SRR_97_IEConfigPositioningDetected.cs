/*
 * Declares rule SRR_97 at revision 1, red for customer and service, and passes 671 to the
 * SRR_Base_ProcData constructor. With no AnalyzeImpl of its own, its evaluation is whatever
 * SRR_Base_ProcData does with that number. This class contributes only the ID, revision and
 * colours used by SRR_Base.GetDefaultConfig.
 */
#region

using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#endregion

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_97_IEConfigPositioningDetected : SRR_Base_ProcData
    {
        #region Constructors

        public SRR_97_IEConfigPositioningDetected(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 671)
        {
        }

        #endregion

        #region Properties

        public override string ID
        {
            get { return "SRR_97"; }
        }

        public override uint LatestRevision
        {
            get { return 1; }
        }

        public override TrafficLightColor CustomerColor
        {
            get { return TrafficLightColor.Red; }
        }

        public override TrafficLightColor ServiceColor
        {
            get { return TrafficLightColor.Red; }
        }

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        #endregion
    }
}
