/*
 * Checks the device configuration for fourteen parameter pairs in which the first value is 0 and
 * the second is 1. It reports ErrorPending on the first such pair and OK when none match.
 * AnalyzeImpl passes revision 1 to AnalyzeImplRev1. A missing config file returns
 * ConfigFileNotAvailable before any parameter is read.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_105_FaultyConfiguration : SRR_Base
    {
        public override string ID => "SRR_105";
        public override uint LatestRevision => 1;
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;
        public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Unknown };

        public SRR_105_FaultyConfiguration(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }

        /// <summary>
        /// Revision values other than 1 throw ArgumentOutOfRangeException.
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
            // This rule needs only the config file; it never reads the event log.
            var deviceConfig = SnapshotFile.GetDeviceConfigFile();
            if (deviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // Check if an ESV failure mode is configured
            if ((deviceConfig.GetNumericValue(1178, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(1169, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(217, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(3590, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(3134, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(3135, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(3691, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(3692, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(3770, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(3771, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(3216, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(3217, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(4190, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(4191, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(4735, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(4736, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(4377, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(4378, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(4849, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(4850, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(5071, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(5072, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(5140, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(5141, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(5341, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(5342, DataObjectType.Values) == 1) ||
                (deviceConfig.GetNumericValue(5387, DataObjectType.Values) == 0 && deviceConfig.GetNumericValue(5388, DataObjectType.Values) == 1))
            {
                // GetNumericValue returns a nullable value, so a missing parameter makes its
                // comparison false and that pair cannot match. The || chain stops at the first
                // pair that matches. Example: 1178 = 0 with 1169 = 1 returns here without reading
                // the other pairs. With 1178 = 0 and 1169 = 2, the check falls through to the
                // 217/3590 pair. The order within each pair is fixed, so a first value of 1 with a
                // second value of 0 never matches.
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            // Reached only when every pair fails, which includes the case where all the parameters
            // are absent.
            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
