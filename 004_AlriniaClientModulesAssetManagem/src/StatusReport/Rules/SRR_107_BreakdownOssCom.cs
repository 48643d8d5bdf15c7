/*
 * Reports ErrorPending when process parameters 594, 595 and 98 are all present and non-zero in the
 * config file. It reports OK otherwise. AnalyzeImpl passes revision 1 to AnalyzeImplRev1, and a
 * missing config file returns ConfigFileNotAvailable.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_107_BreakdownOssCom : SRR_Base
    {
        public override string ID => "SRR_107";
        public override uint LatestRevision => 1;
        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;
        public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Unknown };

        public SRR_107_BreakdownOssCom(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }

        /// <summary>
        /// Any other revision throws ArgumentOutOfRangeException.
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

            var btCommActive = deviceConfig.GetNumericValue(594, DataObjectType.Process);
            var irCommActive = deviceConfig.GetNumericValue(595, DataObjectType.Process);
            var mbBase = deviceConfig.GetNumericValue(98, DataObjectType.Process);
            // All six conditions must hold, so a missing value or a zero in any one of the three
            // gives OK. Example: 594 = 1, 595 = 2 and 98 = 7 fires the rule, but 594 = 1, 595 = 0
            // and 98 = 7 does not. These reads use DataObjectType.Process rather than Values.
            if (btCommActive.HasValue && irCommActive.HasValue && mbBase.HasValue && btCommActive.Value != 0 && irCommActive.Value != 0 && mbBase.Value != 0)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
