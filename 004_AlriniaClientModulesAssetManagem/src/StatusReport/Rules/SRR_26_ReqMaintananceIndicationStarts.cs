/*
 * Flags a pending error, shown yellow to service and not to the customer, when a start count read
 * from the device config file is too high. AnalyzeImpl selects one of two revisions of the check.
 * Revision 1 compares one output value against a fixed 100, and revision 2 compares one
 * information value against another as a percentage. Both return ConfigFileNotAvailable when the
 * snapshot has no config file.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using MoreLinq.Extensions;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_26_ReqMaintananceIndicationStarts : SRR_Base
	{
		#region overrides
		public override string ID => "SRR_26";

		public override uint LatestRevision => 2;

		public override TrafficLightColor CustomerColor => TrafficLightColor.None;

		public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

		public override ProductType[] ValidProducts { get; } = new[] {ProductType.Undefined};
		#endregion

		#region constructors
		public SRR_26_ReqMaintananceIndicationStarts(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }
		#endregion

		#region public methods
		protected override AnalyzationResult AnalyzeImpl(uint revision)
		{
			// Only revisions 1 and 2 have cases, so any other revision throws
			// ArgumentOutOfRangeException.
			switch (revision)
			{
				case 1:
					return AnalyzeImplRev1();
				case 2:
					return AnalyzeImplRev2();
				default:
					throw new System.ArgumentOutOfRangeException(nameof(revision), revision, null);
			}
		}

		private AnalyzationResult AnalyzeImplRev1()
		{
			var configFile = SnapshotFile.GetDeviceConfigFile();
			if (configFile == null)
			{
				return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
			}

			var startValue = configFile.GetNumericValue(1432, DataObjectType.Outputs);
			const uint startThreshold = 100;

			// A null value from GetNumericValue makes the lifted comparison false, so a missing
			// entry yields OK. Only values above 100, such as 101, are errors.
			if (startValue > startThreshold)
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending);
			}

			return new AnalyzationResult(AnalyzationResultType.OK);
		}

		private AnalyzationResult AnalyzeImplRev2()
		{
			var configFile = SnapshotFile.GetDeviceConfigFile();
			if (configFile == null)
			{
				return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
			}

			var startValue = configFile.GetNumericValue(4712, DataObjectType.Informations);
			var actuatorDutyValue = configFile.GetNumericValue(4721, DataObjectType.Informations);
			// The ratio times 100 exceeds 100 only when the start value is greater than the duty
			// value: 150 / 100 * 100 = 150 gives ErrorPending, while 100 / 100 * 100 is exactly
			// 100 and gives OK. The duty > 0 test keeps zero out of the divisor, and a null on
			// either side falls through to OK.
			if (startValue != null && actuatorDutyValue != null && actuatorDutyValue > 0 &&
			    startValue / (double?) actuatorDutyValue * 100 > 100)
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending);
			}

			return new AnalyzationResult(AnalyzationResultType.OK);
		}
		#endregion
	}
}
