/*
 * Marks an actuator red for a hardware incompatibility, with three revisions selected by
 * AnalyzeImpl. All three return OK when parameter 1875 is set and lacks a fixed prefix, or when
 * the firmware is 6.7.2 or later; otherwise they let the SUB_2_ThermoErrorInterruption sub-rule
 * decide. They differ only in the last step. Revision 1 first requires active events for code 270
 * and passes them to the sub-rule, revision 2 calls the sub-rule directly, and revision 3 returns
 * OK when parameter 1752 is 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_63_HardwareIncompatibilityMWG_CAN : SRR_Base
	{
		public override string ID
		{
			get { return "SRR_63"; }
		}

		public override uint LatestRevision
		{
			get { return 3; }
		}

		public override TrafficLightColor CustomerColor
		{
			get { return TrafficLightColor.Red; }
		}

		public override TrafficLightColor ServiceColor
		{
			get { return TrafficLightColor.Red; }
		}

		public override ProductType[] ValidProducts { get; } = new ProductType[1] { ProductType.Saex };

		public SRR_63_HardwareIncompatibilityMWG_CAN(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs,
			subRules)
		{
		}

		protected override AnalyzationResult AnalyzeImpl(uint revision)
		{
			switch (revision)
			{
				case 1:
					return AnalyzeImplRev1();
				case 2:
					return AnalyzeImplRev2();
				case 3:
					return AnalyzeImplRev3();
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

			var ss62To40 = ddf.GetStringValue(1875, DataObjectType.ActuatorProcessData);
			// A blank 1875 does not return here; only a set value without the prefix does. So both
			// blank values and prefixed values go on to the firmware check. The value is
			// uppercased but not trimmed.
			if (!string.IsNullOrWhiteSpace(ss62To40) && !ss62To40.ToUpper().StartsWith("Z133.547/03"))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1875 = " + ss62To40);
			}

			var firmwareVersion = ddf.GetFirmwareVersion();

			if (firmwareVersion >= new Version(6, 7, 2))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1759 >= 06.07.02");
			}

			var eventsSub1 = EventsSub1;
			// The event list is fetched once and passed to the sub-rule together with its active
			// events, so SetEvents runs before Analyze.
			var eventsActive = eventsSub1.GetActiveBoolEvents(3, 270).ToList();

			if (!eventsActive.Any())
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "No thermo events (PZD_270)");
			}

			var rule = GetSubRule<SUB_2_ThermoErrorInterruption>();
			rule.SetEvents(eventsSub1, eventsActive);
			// The sub-rule runs with this rule's configured revision. Any result other than OK,
			// not only an error, becomes ErrorPending, and the sub-rule's message is not carried
			// over.
			return new AnalyzationResult((rule.Analyze(RuleConfig.Revision).ResultType == AnalyzationResultType.OK) ? AnalyzationResultType.OK : AnalyzationResultType.ErrorPending);
		}

		private AnalyzationResult AnalyzeImplRev2()
		{
			var ddf = SnapshotFile.GetDeviceConfigFile();
			if (ddf == null)
			{
				return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
			}

			var ss62To40 = ddf.GetStringValue(1875, DataObjectType.ActuatorProcessData);

			if (!string.IsNullOrWhiteSpace(ss62To40) && !ss62To40.ToUpper().StartsWith("Z133.547/03"))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1875 = " + ss62To40);
			}

			var firmwareVersion = ddf.GetFirmwareVersion();

			if (firmwareVersion >= new Version(6, 7, 2))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1759 >= 06.07.02");
			}

			// Unlike revision 1, this revision neither calls SetEvents nor checks for active 270
			// events before the sub-rule runs.
			var rule = GetSubRule<SUB_2_ThermoErrorInterruption>();
			return new AnalyzationResult((rule.Analyze(RuleConfig.Revision).ResultType == AnalyzationResultType.OK) ? AnalyzationResultType.OK : AnalyzationResultType.ErrorPending);
		}

		private AnalyzationResult AnalyzeImplRev3()
		{
			var ddf = SnapshotFile.GetDeviceConfigFile();
			if (ddf == null)
			{
				return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
			}

			var ss62To40 = ddf.GetStringValue(1875, DataObjectType.ActuatorProcessData);

			if (!string.IsNullOrWhiteSpace(ss62To40) && !ss62To40.ToUpper().StartsWith("Z133.547/03"))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1875 = " + ss62To40);
			}

			var firmwareVersion = ddf.GetFirmwareVersion();

			if (firmwareVersion >= new Version(6, 7, 2))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1759 >= 06.07.02");
			}

			var prm1752 = ddf.GetNumericValue(1752, DataObjectType.ActuatorProcessData);
			// A missing 1752 is not equal to 0, so it falls through to the sub-rule like any
			// non-zero value.
			if (prm1752 == 0)
			{
				return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_1752 = {prm1752}");
			}

			var rule = GetSubRule<SUB_2_ThermoErrorInterruption>();
			return new AnalyzationResult((rule.Analyze(RuleConfig.Revision).ResultType == AnalyzationResultType.OK) ? AnalyzationResultType.OK : AnalyzationResultType.ErrorPending);
		}
	}
}
