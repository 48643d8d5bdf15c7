/*
 * Reports a pending error, shown only on the service side, when the device config file has
 * parameter 5080 equal to 1 and parameter 5083 begins with one of three fixed prefixes. Each
 * failed precondition returns OK with a note naming the parameter that stopped the check. A
 * missing config file returns ConfigFileNotAvailable.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_57_FQMReplacementInsteadOfRepairRecommended : SRR_Base
	{
		public override string ID
		{
			get { return "SRR_57"; }
		}

		public override uint LatestRevision
		{
			get { return 1; }
		}

		public override TrafficLightColor CustomerColor
		{
			get { return TrafficLightColor.None; }
		}

		public override TrafficLightColor ServiceColor
		{
			get { return TrafficLightColor.Green; }
		}

		public override ProductType[] ValidProducts { get; } = new ProductType[1] { ProductType.Saex };

		public SRR_57_FQMReplacementInsteadOfRepairRecommended(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs,
			subRules)
		{
		}

		protected override AnalyzationResult AnalyzeImpl(uint revision)
		{
			switch (revision)
			{
				case 1:
					return AnalyzeImplRev1();

				default:
					throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
			}
		}

		private AnalyzationResult AnalyzeImplRev1()
		{
			var ddf = SnapshotFile.GetDeviceConfigFile();
			if (ddf == null)
			{
				return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
			}

			// A value missing from the file is not equal to 1, so it also ends in OK.
			if (ddf.GetNumericValue(5080, DataObjectType.ActuatorProcessData) != 1)
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_5080 is not 1");
			}

			var årederstarrelse = ddf.GetStringValue(5083, DataObjectType.ActuatorProcessData);
			if (string.IsNullOrEmpty(årederstarrelse))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_5083 is null");
			}

			// The prefix test runs on the trimmed, uppercased value, so lower-case input still
			// matches. The result message keeps the value as read.
			var prm5083 = årederstarrelse.Trim().ToUpper();
			if (prm5083.StartsWith("Z117.554-V/01") || prm5083.StartsWith("Z117.554/01") || prm5083.StartsWith("Z117.554/02"))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "PRM_5083 = " + årederstarrelse);
			}

			return new AnalyzationResult(AnalyzationResultType.OK);
		}
	}
}
