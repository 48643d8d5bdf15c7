/*
 * Warning rule SRR_4, for two product types, reads two values from the snapshot's device
 * configuration and reports an error only when PZD 634 equals 1 while PRM 1129 differs from 372.
 * The checks run in a fixed order, so a missing configuration file or an unset PZD 634 ends the
 * analysis before PRM 1129 is read.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System.Collections.Generic;

    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
    using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

    /// <summary>
    /// SRR_4 Warnung "Z2 außerhalb Bereich"
    /// </summary>
    public class SRR_4_WarningAIN2 : SRR_Base
    {
        /// <summary>The ID</summary>
        public override string ID => "SRR_4";

        /// <summary>The latest revision</summary>
        public override uint LatestRevision => 1;

        /// <summary>Customer color</summary>
        public override TrafficLightColor CustomerColor => TrafficLightColor.Green;

        /// <summary>Service color</summary>
        public override TrafficLightColor ServiceColor => TrafficLightColor.Green;

        /// <summary>Valid products</summary>
        public override ProductType[] ValidProducts { get; } = { ProductType.Renlanix, ProductType.Renlanix_1 };

        /// <summary>Initializes a new instance of the <see cref="SRR_4_WarningAIN2" /> class.</summary>
        /// <param name="statusReportRuleConfigs">The configuration.</param>
        /// <param name="subRules">The sub rules.</param>
        public SRR_4_WarningAIN2(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        /// <inheritdoc />
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Without the device configuration nothing can be judged, so the result reports the
            // missing file rather than OK or an error.
            var deviceConfig = this.SnapshotFile.GetDeviceConfigFile();
            if (deviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // Any value other than 1, including no value at all, counts as not set and passes.
            if (deviceConfig.GetNumericValue(634, DataObjectType.PZD) != 1)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PZD_634 is not set");
            }

            // Reached only when PZD 634 is 1. A missing PRM 1129 also differs from 372 and so
            // raises the error.
            if (deviceConfig.GetNumericValue(1129, DataObjectType.PRM) != 372)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1129 is 372");
        }
    }
}
