/*
 * Reports ErrorPending when any one of three active boolean event kinds in EventsSub10 occurs more
 * often than a configurable limit, and OK otherwise. The limit is declared in
 * GetComparisionVariables under MaxCountTag and read back through GetVariable with the same tag,
 * so both must use that constant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_32_ConspicuityLWL : SRR_Base
	{
		private const string MaxCountTag = "MaxCount";

		#region overrides
		public override string ID => "SRR_32";

		public override uint LatestRevision => 1;

		public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

		public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

		public override ProductType[] ValidProducts { get; } = new[] {ProductType.Undefined};

		protected override List<ComparisonVariable> GetComparisionVariables()
		{
			return new List<ComparisonVariable>
			{
				new ComparisonVariable(MaxCountTag, "Max. Anzahl Ereignisse", string.Empty, 5, 1, uint.MaxValue, 1)
			};
		}
		#endregion

		#region constructors
		public SRR_32_ConspicuityLWL(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }
		#endregion

		#region public methods
		/// <summary>
		/// Revision 1 is the only supported revision, and any other throws
		/// ArgumentOutOfRangeException.
		/// </summary>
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
			if (SnapshotFile.GetDeviceEventLogFile() == null)
			{
				return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
			}

			var max = GetVariable(MaxCountTag);

			var events = EventsSub10;
			// Each kind is counted on its own and the counts are not added. With a limit of 5, six
			// events of one kind give ErrorPending, while five of each of the three kinds give OK.
			// The first kind over the limit returns at once.
			if (events.GetActiveBoolEvents(2, 625).Count() > max)
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending);
			}

			if (events.GetActiveBoolEvents(2, 813).Count() > max)
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending);
			}

			if (events.GetActiveBoolEvents(2, 810).Count() > max)
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending);
			}

			return new AnalyzationResult(AnalyzationResultType.OK);
		}
		#endregion
	}
}
