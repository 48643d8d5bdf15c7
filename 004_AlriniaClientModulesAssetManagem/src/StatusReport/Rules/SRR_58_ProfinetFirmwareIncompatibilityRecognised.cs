/*
 * Raises a yellow pending error when the Profinet firmware version in parameter 5219 is one of
 * five listed versions and the device firmware has reached the minimum paired with it. The first
 * three dot-separated numbers of 5219 are parsed into a Version and tested against each pair in
 * turn. The first pair that matches returns ErrorPending with both versions in the message. A
 * missing or unparsable 5219 returns OK with a note.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_58_ProfinetFirmwareIncompatibilityRecognised : SRR_Base
	{
		public override string ID
		{
			get { return "SRR_58"; }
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

		public override ProductType[] ValidProducts { get; } = new ProductType[1] { ProductType.Saex };

		public SRR_58_ProfinetFirmwareIncompatibilityRecognised(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs,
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

			var firmwareVersion = ddf.GetFirmwareVersion();
			var prm5219 = ddf.GetStringValue(5219, DataObjectType.ActuatorProcessData);
			if (string.IsNullOrWhiteSpace(prm5219))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_5219 is not set");
			}

			var digits = prm5219.Trim().Split(' ')[0].Split('.');
			if (digits.Length < 3 || !int.TryParse(digits[0], out var int1) || !int.TryParse(digits[1], out var int2) || !int.TryParse(digits[2], out var int3))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_5219 = " + prm5219 + " has wrong format.");
			}

			var usedProfinetFw = new Version(int1, int2, int3);
			// Version equality needs all three parts to be equal. Example: with 5219 = 1.33.1 and
			// firmware 5.9.7, the first test is skipped and the second fires, giving ErrorPending.
			// With firmware 5.9.6, no test fires and the result is OK.
			if (usedProfinetFw == new Version("1.25.1") && firmwareVersion >= new Version(5, 7, 0))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"PRM_5219 = {prm5219} && {firmwareVersion} (PRM_1759) >= 5.7.0");
			}

			if (usedProfinetFw == new Version("1.33.1") && firmwareVersion >= new Version(5, 9, 7))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"PRM_5219 = {prm5219} && {firmwareVersion} (PRM_1759) >= 5.9.7");
			}

			if (usedProfinetFw == new Version("1.49.1") && firmwareVersion >= new Version(5, 10, 0))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"PRM_5219 = {prm5219} && {firmwareVersion} (PRM_1759) >= 5.10.0");
			}

			if (usedProfinetFw == new Version("1.51.1") && firmwareVersion >= new Version(6, 5, 3))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"PRM_5219 = {prm5219} && {firmwareVersion} (PRM_1759) >= 6.5.3");
			}

			if (usedProfinetFw == new Version("1.59.1") && firmwareVersion >= new Version(6, 8, 0))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"PRM_5219 = {prm5219} && {firmwareVersion} (PRM_1759) >= 6.8.0");
			}

			return new AnalyzationResult(AnalyzationResultType.OK);
		}
	}
}
