/*
 * Checks a snapshot's device configuration and reports a pending error when the device's firmware
 * is older than the minimum version set for its product variant. The base class picks the revision
 * and calls AnalyzeImpl, which sends revision 1 to the single version check.
 */
using System.Collections.Generic;
using System;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_103_SecurityImprovementOpportunityDetected : SRR_Base
    {
        public SRR_103_SecurityImprovementOpportunityDetected(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        public override string ID => "SRR_103";
        public override uint LatestRevision => 1;
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;
        public override ProductType[] ValidProducts { get; } = new[] { ProductType.AC2, ProductType.SGx, ProductType.TIGRON, ProductType.PROFOX };

        /// <summary>
        /// Only revision 1 exists, so any other revision number, including 0, throws rather than
        /// silently returning a result.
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
            var secure_FW_firmwareVersionAC2 = new Version(6, 12, 0);
            var secure_FW_firmwareVersionSGx = new Version(3, 5, 1);
            var secure_FW_firmwareVersionTigronStandard = new Version(1, 9, 1);
            var secure_FW_firmwareVersionTigronSafety = new Version(1, 1, 0);
            var secure_FW_firmwareVersionProfoxStandard = new Version(1, 10, 0);

            // Without a device config file neither the firmware version nor the variant can be
            // known, so the rule reports that the file is missing instead of judging the device.
            var deviceConfig = SnapshotFile.GetDeviceConfigFile();
            if (deviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var firmwareVersion = deviceConfig.GetFirmwareVersion();
            var productVariant = new ProductVariant(deviceConfig.ProductType, deviceConfig.Variant);

            // A variant is compared only against its own minimum. For example, an AC2 device on
            // 6.11.5 is below 6.12.0 and gives ErrorPending, while 6.12.0 or later gives OK. A
            // variant that matches none of these checks always falls through to OK.
            if ((productVariant.IsAC2() && firmwareVersion < secure_FW_firmwareVersionAC2)
                || (productVariant.IsSGx() && firmwareVersion < secure_FW_firmwareVersionSGx)
                || (productVariant.IsTigronStandard() && firmwareVersion < secure_FW_firmwareVersionTigronStandard)
                || (productVariant.IsTigronSafety() && firmwareVersion < secure_FW_firmwareVersionTigronSafety)
                || (productVariant.IsProfoxStandard() && firmwareVersion < secure_FW_firmwareVersionProfoxStandard))
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
