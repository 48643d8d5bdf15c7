/*
 * Flags devices whose firmware is below 5.4.0 and whose parameter 1751 string begins with
 * "Z118.093". AnalyzeImplRev1 checks the firmware first and returns OK with a message before it
 * reads the string, so the string matters only for older firmware. The ErrorPending result carries
 * both values in its message.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_108_HardwareIncompatibilityLogic2 : SRR_Base
    {
        public override string ID => "SRR_108";
        public override uint LatestRevision => 1;
        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;
        public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Unknown };

        public SRR_108_HardwareIncompatibilityLogic2(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }

        /// <summary>
        /// Revision 1 is the only supported revision; any other revision throws.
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
            var deviceConfig = SnapshotFile.GetDeviceConfigFile();
            if (deviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var firmwareVersion = deviceConfig.GetFirmwareVersion();
            // Example: firmware 5.4.0 or 6.0.0 returns OK here, while 5.3.9 continues to the
            // string check.
            if (firmwareVersion >= new Version(5, 4, 0))
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1759 >= 05.04.00");
            }

            // Trim and ToUpper make the prefix test ignore surrounding spaces and letter case, so
            // " z118.093a " becomes "Z118.093A" and matches. A missing value stays null through ?.
            // and returns OK below.
            var hardwardChecksum = deviceConfig.GetStringValue(1751, DataObjectType.Values)?.Trim().ToUpper();
            if (hardwardChecksum == null || !hardwardChecksum.StartsWith("Z118.093"))
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_1751 = {hardwardChecksum}");
            }

            return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"PRM_1759 = {firmwareVersion}, PRM_1751 = {hardwardChecksum}");
        }
    }
}
