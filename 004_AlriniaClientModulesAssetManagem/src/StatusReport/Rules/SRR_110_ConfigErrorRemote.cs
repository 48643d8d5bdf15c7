/*
 * Reports ErrorPending when process parameter 1012 is present and non-zero and value parameter 181
 * equals 5. It reports OK otherwise. AnalyzeImpl passes revision 1 to AnalyzeImplRev1, which needs
 * only the config file.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_110_ConfigErrorRemote : SRR_Base
    {
        public override string ID => "SRR_110";
        public override uint LatestRevision => 1;
        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;
        public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Unknown };

        public SRR_110_ConfigErrorRemote(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }

        /// <summary>
        /// Other revisions throw ArgumentOutOfRangeException.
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

            var modbusAddress = deviceConfig.GetNumericValue(1012, DataObjectType.Process);
            // Both conditions must hold. A missing parameter 181 compares unequal to 5 through the
            // nullable comparison, so it gives OK. Example: 1012 = 3 with 181 = 5 fires the rule,
            // while 1012 = 0 or 181 = 4 does not.
            if (modbusAddress.HasValue && modbusAddress != 0 && deviceConfig.GetNumericValue(181, DataObjectType.Values) == 5)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
