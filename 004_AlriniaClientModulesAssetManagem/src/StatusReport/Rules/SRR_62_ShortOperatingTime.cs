/*
 * Shows a yellow service warning when four conditions all hold: parameter 1764 does not begin with
 * "H", parameters 4896 and 4897 are both above zero, their maximum is below 600, and the larger of
 * event-log values 1032 and 1033 is above 5. The checks run in that order. The first one that
 * fails returns OK with a note saying which, and only passing all of them gives ErrorPending.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_62_ShortOperatingTime : SRR_Base
	{
		public override string ID
		{
			get { return "SRR_62"; }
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
			get { return TrafficLightColor.Yellow; }
		}

		public override ProductType[] ValidProducts { get; } = new ProductType[1] { ProductType.Saex };

		public SRR_62_ShortOperatingTime(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules)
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

			var prm1764 = ddf.GetStringValue(1764, DataObjectType.ActuatorProcessData);
			// Only null skips the rule here. An empty or blank string goes on, because it does not
			// start with "H".
			if (prm1764 == null)
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM1764 = NULL");
			}

			if (prm1764.Trim().ToUpper().StartsWith("H"))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM1764 starts with \"H\"");
			}

			var defCcw = ddf.GetNumericValue(4896, DataObjectType.ActuatorProcessData);
			var defCw = ddf.GetNumericValue(4897, DataObjectType.ActuatorProcessData);
			if (defCcw == null || defCcw <= 0 || defCw == null || defCw <= 0)
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_4896 or PRM_4897 is equal to 0");
			}

			var max = Math.Max(defCcw.Value, defCw.Value);
			// The result message describes 600 as 60 s.
			if (max >= 600)
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "MAX(PRM_4896; PRM_4897) is greater or equal to 60 s");
			}

			var adc = ddf.GetNumericValue(1032, DataObjectType.EventLog);
			var adc2 = ddf.GetNumericValue(1033, DataObjectType.EventLog);
			if (adc == null || adc2 == null)
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PZD_1032 or PZD_1033 has no value.");
			}

			var sma = Math.Max(adc.Value,adc2.Value);
			// The result message describes 5 as 0.5 %. Example: 4896 = 450 and 4897 = 300 give a
			// max of 450, below 600; 1032 = 3 and 1033 = 8 give 8, above 5, so the result is
			// ErrorPending.
			if (sma /*PZD_1032 or PZD_1033*/ <= 5)
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "MAX(PZD_1032; PZD_1033) is smaller than or equal to 0.5 %");
			}

			return new AnalyzationResult(AnalyzationResultType.ErrorPending);
		}
	}
}
