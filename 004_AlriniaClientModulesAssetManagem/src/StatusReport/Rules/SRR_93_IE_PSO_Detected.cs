/*
 * Declares rule SRR_93 at revision 1, red for both customer and service, and passes the number
 * 1889 to the SRR_Base_ProcData constructor. It defines no AnalyzeImpl, so its evaluation comes
 * from SRR_Base_ProcData. This class supplies only the identity and colours that
 * SRR_Base.GetDefaultConfig copies into a default configuration.
 */
#region

using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#endregion

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_93_IE_PSO_Detected : SRR_Base_ProcData
    {
        #region Constructors

        public SRR_93_IE_PSO_Detected(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 1889)
        {
        }

        #endregion

        #region Properties

        public override string ID
        {
            get { return "SRR_93"; }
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
