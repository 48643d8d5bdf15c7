/*
 * Marks an actuator red when its firmware version lies between 6.2.6 and 6.7.0 inclusive and
 * parameter 1751 begins with a fixed prefix. The checks run in that order, and each one that fails
 * returns OK with a note. A missing config file returns ConfigFileNotAvailable.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_59_HardwareIncompatibilityRecognisedLogic : SRR_Base
	{
		public override string ID
		{
			get { return "SRR_59"; }
		}

		public override uint LatestRevision
		{
			get { return 1; }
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

		public SRR_59_HardwareIncompatibilityRecognisedLogic(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) :
			base(statusReportRuleConfigs, subRules)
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

			// Both bounds are inclusive: 6.2.6 and 6.7.0 go on to the next check, while 6.2.5,
			// 6.7.1 or a null version end here.
			if (firmwareVersion == null || firmwareVersion < new Version(6, 2, 6) || firmwareVersion > new Version(6, 7, 0))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_1759 = {firmwareVersion} not in defined range");
			}

			var örderstarrelse = ddf.GetStringValue(1751, DataObjectType.ActuatorProcessData);
			if (string.IsNullOrWhiteSpace(örderstarrelse))
			{
				return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1751 not set.");
			}

			// Matched on the trimmed, uppercased value. The OK result for a non-matching value
			// still carries the value in its message.
			if (örderstarrelse.Trim().ToUpper().StartsWith("Z043.584/02"))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, "PRM_1751 = " + örderstarrelse);
			}

			return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1751 = " + örderstarrelse);
		}
	}
}
