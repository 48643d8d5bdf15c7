/*
 * Declares rule SRR_99 at revision 1, red for customer and service, and hands 1338 to the
 * SRR_Base_ProcData constructor. The class has no AnalyzeImpl, so SRR_Base_ProcData performs the
 * evaluation. Only the ID, revision and colours that SRR_Base.GetDefaultConfig places into the
 * default configuration are defined here.
 */
#region

using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#endregion

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_99_ErrorConfigSil : SRR_Base_ProcData
    {
        #region Constructors

        public SRR_99_ErrorConfigSil(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 1338)
        {
        }

        #endregion

        #region Properties

        public override string ID
        {
            get { return "SRR_99"; }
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
