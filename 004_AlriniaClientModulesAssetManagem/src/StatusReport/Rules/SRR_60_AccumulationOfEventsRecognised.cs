/*
 * Raises a yellow status for Saex devices when one event code with value 1 fires at least a
 * configured number of times on the same calendar day. AnalyzeImpl picks the logic by revision,
 * and revision 1 reads the threshold, groups the events and puts the matching codes into the
 * result text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_60_AccumulationOfEventsRecognised : SRR_Base
	{
		public override string ID => "SRR_60";
		public override uint LatestRevision => 1;
		public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;
		public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;
		protected override bool AddAdditionalInfoToServiceText => true;

		public override ProductType[] ValidProducts { get; } = { ProductType.Saex };

		public SRR_60_AccumulationOfEventsRecognised(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(
			statusReportRuleConfigs, subRules)
		{
		}

		private const string MIN_EVENTS_PER_DAY_TAG = "MinimumEventsPerDayTag";

		protected override List<ComparisonVariable> GetComparisionVariables()
		{
			return new List<ComparisonVariable>
			{
				new ComparisonVariable(MIN_EVENTS_PER_DAY_TAG, "Minimale Anzahl der Ereignisse pro Tag", string.Empty, 
					12, 1, 999, 1)
			};
		}

		protected override AnalyzationResult AnalyzeImpl(uint revision)
		{
			switch (revision)
			{
				case 1:
					return AnalyzeImplRev1();
				default:
					// Any revision other than 1 throws.
					throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
			}
		}

		private AnalyzationResult AnalyzeImplRev1()
		{
			
			var eventLog = SnapshotFile.GetDeviceEventLogFile();
			// A snapshot without a device event log gets its own result type before any events are
			// examined.
			if (eventLog == null)
			{
				return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
			}

			var minimumEventsPerDay = GetVariable(MIN_EVENTS_PER_DAY_TAG);

			// Events are grouped by code and date string, so with a threshold of 12, a code seen
			// 12 times on one day qualifies but not 11. The listed codes never count.
			var list = EventsSub10.WhereCast<EventLog.Events.GroupEvent>()
				.Where(x => x.Value == 1 && !new int[] { 117, 119, 144, 258, 259, 510 }.Contains(x.CodeId))
				.GroupBy(x => (x.CodeId, x.TimeStamp.ToShortDateString()))
				.Where(z => z.Count() >= minimumEventsPerDay)
				.ToList();

			if (!list.Any())
			{
				return new AnalyzationResult(AnalyzationResultType.OK);
			}

			// Distinct keeps a code that qualifies on several days to a single PZD entry.
			var additional = string.Join(",", list.Select(x => $"PZD_{x.Key.CodeId}").Distinct());
			return new AnalyzationResult(AnalyzationResultType.ErrorPending, additional);
		}
	}
}
