/*
 * A status-report rule that checks device configuration parameters and the device event log
 * against one configurable threshold, called x in the result messages. AnalyzeImpl chooses
 * revision 1 or 2 by the number it is given. Each revision reads seven parameters, runs five sum
 * comparisons in a fixed order and returns ErrorPending with the first condition that holds. It
 * then scans class 14 events for codes 173 and 708. A missing config or event-log file gives its
 * own result type, and OK comes only after every check passes.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using System;
using System.Collections.Generic;
using System.Linq;

using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SUB_3_MWGTestCounter : SUB_Base
	{
		public override string ID { get { return "SUB_3"; } }

		/// <summary>
		/// Must match the highest case handled in AnalyzeImpl; raising it without adding a case
		/// sends the new revision to the throwing default branch.
		/// </summary>
		public override UInt32 LatestRevision { get { return 2; } }

		private const string CompValTag = "CompValTag";

		public SUB_3_MWGTestCounter(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules) : base(reportRuleConfigs, subRules) { }

		protected override List<ComparisonVariable> GetComparisionVariables()
		{
			// The only comparison variable, registered under CompValTag; both revisions read it
			// back through GetVariable as the threshold x.
			List<ComparisonVariable> compVariables = new List<ComparisonVariable>
			{
				new ComparisonVariable(CompValTag, "Maximale Fehler", string.Empty, 20, 0, decimal.MaxValue, 1)
			};

			return compVariables;
		}

		protected override AnalyzationResult AnalyzeImpl(UInt32 revision)
		{
			AnalyzationResult result;

			switch (revision)
			{
				case 1:
					result = AnalyzeImplRev1();
					break;
				case 2:
					result = AnalyzeImplRev2();
					break;
				default:
					// Revision 0 and anything above 2 end up here.
					throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
			}

			return result;
		}

		private AnalyzationResult AnalyzeImplRev1()
		{
			SnapshotDetailFileDeviceConfig paraFile = SnapshotFile.GetDeviceConfigFile();
			// The config file is checked first, so when both files are missing the result is
			// ConfigFileNotAvailable.
			if (paraFile == null)
			{
				return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable, null, null);
			}

			var compVal = (int)GetVariable(CompValTag);
			var turnMonValue = paraFile.GetNumericValue(164, DataObjectType.Real);
			var PRM_166_TestInterval = paraFile.GetNumericValue(166, DataObjectType.Real);
			var PRM_171_TestStep = paraFile.GetNumericValue(171, DataObjectType.Real);
			var PRM_172_TurnAmount = paraFile.GetNumericValue(172, DataObjectType.Real);
			var PRM_173_TestOvershoot = paraFile.GetNumericValue(173, DataObjectType.Real);
			var PRM_174_TurnOvershoot = paraFile.GetNumericValue(174, DataObjectType.Real);
			var PRM_175_TestAmount = paraFile.GetNumericValue(175, DataObjectType.Real);

			// Revision 1 flags an error when x <= prm164 and prm164 is below the sum. Example:
			// x=20, prm164=25, prm172=20, prm174=10 gives 20<=25 and 25<30, so ErrorPending. If
			// prm164 < x, none of the five checks can fire. When several conditions hold, the
			// order of these checks decides which message is returned.
			if (((compVal <= turnMonValue) && (turnMonValue < (PRM_172_TurnAmount + PRM_174_TurnOvershoot))))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "(x <= prm164 && prm164 < (prm172 + prm174)) = True", null);
			}

			if (((compVal <= turnMonValue) && (turnMonValue < (PRM_175_TestAmount + PRM_171_TestStep))))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "(x <= prm164 && prm164 < (prm175 + prm171)) = True", null);
			}

			if (((compVal <= turnMonValue) && (turnMonValue < (PRM_166_TestInterval + PRM_173_TestOvershoot))))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "(x <= prm164 && prm164 < (prm166 + prm173)) = True", null);
			}

			if (((compVal <= turnMonValue) && (turnMonValue < (PRM_172_TurnAmount + PRM_173_TestOvershoot))))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "(x <= prm164 && prm164 < (prm172 + prm173)) = True", null);
			}

			if (((compVal <= turnMonValue) && (turnMonValue < (PRM_166_TestInterval + PRM_174_TurnOvershoot))))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "(x <= prm164 && prm164 < (prm166 + prm174)) = True", null);
			}

			// The event log is opened only after all parameter checks pass, so a parameter error
			// is reported even when the event log is missing.
			SnapshotDetailFileEventLog eventFile = SnapshotFile.GetDeviceEventLogFile();
			if (eventFile == null)
			{
				return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable, null, null);
			}

			// Keeps class 14, code 173 events whose value is 1. Every class 14, code 173 event
			// must implement IValueEvent, or the cast throws InvalidCastException.
			List<EventBase> PRM_173_TestOvershoot_List = eventFile.EventLog.EventListOrdered.Where(evnt => evnt.ClassId == 14 && evnt.CodeId == 173 && ((IValueEvent)evnt).Value == 1).ToList();

			// Only the last matching event in EventListOrdered counts, and only if it is also
			// among EventsSub10.
			if (PRM_173_TestOvershoot_List.Any() && EventsSub10.Any(evt => evt == PRM_173_TestOvershoot_List.Last()))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "pzd173 > 0", null);
			}

			List<EventBase> PRM_708_List = eventFile.EventLog.EventListOrdered.Where(evnt => evnt.ClassId == 14 && evnt.CodeId == 708 && ((IValueEvent)evnt).Value == 1).ToList();

			// Needs at least six matching events; exactly five does not trigger. As with code 173,
			// the most recent one must be in EventsSub10.
			if (PRM_708_List.Count > 5 && EventsSub10.Any(evt => evt == PRM_708_List.Last()))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "pzd708 > 5", null);
			}

			return new AnalyzationResult(AnalyzationResultType.OK, null, null);
		}

		private AnalyzationResult AnalyzeImplRev2()
		{
			SnapshotDetailFileDeviceConfig paraFile = SnapshotFile.GetDeviceConfigFile();
			if (paraFile == null)
			{
				return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable, null, null);
			}

			var compVal = (int)GetVariable(CompValTag);
			var PRM_164_TurnMonitoring = paraFile.GetNumericValue(164, DataObjectType.Real);
			var PRM_166_TestInterval = paraFile.GetNumericValue(166, DataObjectType.Real);
			var PRM_171_TestStep = paraFile.GetNumericValue(171, DataObjectType.Real);
			var PRM_172_TurnAmount = paraFile.GetNumericValue(172, DataObjectType.Real);
			var PRM_173_TestOvershoot = paraFile.GetNumericValue(173, DataObjectType.Real);
			var PRM_174_TurnOvershoot = paraFile.GetNumericValue(174, DataObjectType.Real);
			var PRM_175_TestAmount = paraFile.GetNumericValue(175, DataObjectType.Real);

			//prm164 + x >= prm172 + prm174
			var PRM_174_Sum = PRM_172_TurnAmount + PRM_174_TurnOvershoot;
			// Revision 2 flags an error when prm164 + x falls short of the sum, with no x <=
			// prm164 precondition. Example: prm164=10, x=20, prm172=20, prm174=15 gives 30 < 35,
			// so ErrorPending; with x=25, 35 is not below 35 and the check passes.
			if (((PRM_164_TurnMonitoring + compVal) < PRM_174_Sum))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "(prm164 + x) < (prm172 + prm174) = True", null);
			}

			//prm164 + x >= prm175 + prm171
			var PRM_171_Sum = PRM_175_TestAmount + PRM_171_TestStep;
			if (((PRM_164_TurnMonitoring + compVal) < PRM_171_Sum))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "(prm164 + x) < (prm175 + prm171) = True", null);
			}

			//prm164 + x >= prm166 + prm173
			var PRM_173_Sum = PRM_166_TestInterval + PRM_173_TestOvershoot;
			if (((PRM_164_TurnMonitoring + compVal) < PRM_173_Sum))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "(prm164 + x) < (prm166 + prm173) = True", null);
			}

			//prm164 + x >= prm172 + prm173
			var PRM_172_Sum = PRM_172_TurnAmount + PRM_173_TestOvershoot;
			if (((PRM_164_TurnMonitoring + compVal) < PRM_172_Sum))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "(prm164 + x) < (prm172 + prm173) = True", null);
			}

			//prm164 + x >= prm166 + prm174
			var PRM_166_Sum = PRM_166_TestInterval + PRM_174_TurnOvershoot;
			if (((PRM_164_TurnMonitoring + compVal) < PRM_166_Sum))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "(prm164 + x) < (prm166 + prm174) = True", null);
			}

			// As in revision 1, the event log is read only after all five sum checks pass.
			SnapshotDetailFileEventLog eventFile = SnapshotFile.GetDeviceEventLogFile();
			if (eventFile == null)
			{
				return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable, null, null);
			}

			// The event checks from here on are the same as in revision 1.
			List<EventBase> PRM_173_TestOvershoot_List = eventFile.EventLog.EventListOrdered.Where(evnt => evnt.ClassId == 14 && evnt.CodeId == 173 && ((IValueEvent)evnt).Value == 1).ToList();

			if (PRM_173_TestOvershoot_List.Any() && EventsSub10.Any(evt => evt == PRM_173_TestOvershoot_List.Last()))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "pzd173 > 0", null);
			}

			List<EventBase> PRM_708_List = eventFile.EventLog.EventListOrdered.Where(evnt => evnt.ClassId == 14 && evnt.CodeId == 708 && ((IValueEvent)evnt).Value == 1).ToList();

			if (PRM_708_List.Count > 5 && EventsSub10.Any(evt => evt == PRM_708_List.Last()))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "pzd708 > 5", null);
			}

			// Reached only when both files exist and no check fired.
			return new AnalyzationResult(AnalyzationResultType.OK, null, null);

		}
	}
}
