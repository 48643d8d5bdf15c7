/*
 * Declares a yellow rule for two product types and passes 485 to the SRR_Base_ProcData constructor
 * together with its configs and sub-rules. It overrides no analysis method, so the evaluation
 * comes from that base class.
 */
using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_5_Warning24VdcExt : SRR_Base_ProcData
	{
		public override string ID
		{
			get { return "SRR_5"; }
		}

		public override uint LatestRevision
		{
			get { return 1; }
		}

		public override TrafficLightColor CustomerColor
		{
			get { return TrafficLightColor.Yellow; }
		}

		public override TrafficLightColor ServiceColor
		{
			get { return TrafficLightColor.Yellow; }
		}

		public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Saex, ProductType.Sarex };

		public SRR_5_Warning24VdcExt(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules, 485)
		{
		}
	}
}
