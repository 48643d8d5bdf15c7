/*
 * Reports a pending error, yellow for service and not shown to the customer, when the event log
 * holds more than one active event of either of two kinds read through GetActiveBoolEvents. The
 * event log must be present, or EventlogFileNotAvailable is returned before any counting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_33_ConspicuityWarning : SRR_Base
	{
		#region overrides
		public override string ID => "SRR_33";

		public override uint LatestRevision => 1;

		public override TrafficLightColor CustomerColor => TrafficLightColor.None;

		public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

		public override ProductType[] ValidProducts { get; } = new[] { ProductType.Undefined };
		#endregion

		#region constructors
		public SRR_33_ConspicuityWarning(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }
		#endregion

		#region public methods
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
		#endregion
		#region private methods
		private AnalyzationResult AnalyzeImplRev1()
		{
			if (SnapshotFile.GetDeviceEventLogFile() == null)
			{
				return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
			}

			var events = EventsSub10;
			// The threshold is fixed rather than a comparison variable. One active event is
			// tolerated, and two or more of the same kind give ErrorPending. The kinds are counted
			// separately, so one of each gives OK.
			if (events.GetActiveBoolEvents(15, 925).Count() > 1)
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending);
			}

			if (events.GetActiveBoolEvents(15, 924).Count() > 1)
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending);
			}

			return new AnalyzationResult(AnalyzationResultType.OK);
		}
		#endregion
	}
}
