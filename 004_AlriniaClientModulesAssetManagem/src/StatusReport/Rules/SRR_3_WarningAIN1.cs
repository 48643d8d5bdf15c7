/*
 * Checks the device configuration for the AIN 1 warning condition, with AnalyzeImpl choosing
 * revision 1 or 2. Both revisions look further only when PZD 633 equals 1 and otherwise return OK.
 * Revision 1 then requires PRM 1129 to be 372. Revision 2 also requires the PZD 633 status byte to
 * be 128, and accepts either PRM 1129 equal to 372 or PRM 1133 equal to 0. Any path that matches
 * no accepted setting ends in ErrorPending.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Warning AIN 1 event SubRule
    /// </summary>
    public class SRR_3_WarningAIN1 : SRR_Base
    {
        #region Public Properties

        /// <inheritdoc />
        public override string ID => "SRR_3";

        /// <inheritdoc />
        public override uint LatestRevision => 2;

        /// <inheritdoc />
        public override TrafficLightColor CustomerColor => TrafficLightColor.Green;

        /// <inheritdoc />
        public override TrafficLightColor ServiceColor => TrafficLightColor.Green;

        /// <inheritdoc />
        public override ProductType[] ValidProducts { get; } = new[] { ProductType.All, ProductType.Sarasota };

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="statusReportRuleConfigs">config for the sub rule</param>
        /// <param name="subRules">list of sub_rules needed for this rule</param>
        public SRR_3_WarningAIN1(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Operations

        /// <inheritdoc />
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Only revisions 1 and 2 are handled; any other number throws.
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();
                case 2:
                    return AnalyzeImplRev2();
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            var configFile = SnapshotFile.GetDeviceConfigFile();
            if (configFile is null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var masterConfig = configFile.GetNumericValue(633, DataObjectType.PZD);
            // A missing PZD 633 value also compares as not equal to 1 under nullable comparison,
            // so it returns OK too.
            if (masterConfig != 1)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PZD_633 is not set");
            }

            var variable = configFile.GetNumericValue(1129, DataObjectType.PRM);
            // A missing PRM 1129 doesn't equal 372 and falls through to ErrorPending.
            if (variable == 372)
            {
                // The interpolation inserts the literal, so the text reads 'PRM_1129 is 372'.
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_1129 is {372}");
            }
            else
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }
        }

        private AnalyzationResult AnalyzeImplRev2()
        {
            var configFile = SnapshotFile.GetDeviceConfigFile();
            if (configFile is null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var masterConfig = configFile.GetNumericValue(633, DataObjectType.PZD);
            if (masterConfig != 1)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PZD_633 is not set");
            }

            var masterConfigStatus = configFile.GetStatusByteValue(633, DataObjectType.PZD);
            // Only a status byte of exactly 128 (0x80) lets the check continue; any other status
            // returns OK.
            if (masterConfigStatus != 128)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PZD_633 status is not 0x80");
            }

            // Both values are read before testing, and either accepted setting alone is enough for
            // OK.
            var variable1129 = configFile.GetNumericValue(1129, DataObjectType.PRM);
            var variable1133 = configFile.GetNumericValue(1133, DataObjectType.PRM);

            // Example: PRM 1129 = 100 with PRM 1133 = 0 gives OK through the second test. 100 with
            // 5, or both missing, gives ErrorPending.
            if (variable1129.HasValue && 372 == variable1129.Value)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $@"PRM_1129 is '372'");
            }
            if (variable1133.HasValue && 0 == variable1133.Value)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $@"PRM_1133 is '0'");
            }

            // Reached when PZD 633 is active with status 128 but neither PRM setting has its
            // accepted value.
            return new AnalyzationResult(AnalyzationResultType.ErrorPending);
        }
        #endregion
    }
}
