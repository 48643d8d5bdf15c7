/*
 * Fault rule SRR_55 reads three PRM values from the device configuration and reports ErrorPending
 * when PRM 5081 is 1 and the larger of PRM 5263 and PRM 5144 exceeds 500. Each case that cannot or
 * need not be judged returns OK with a short reason text. The exception is a missing configuration
 * file, which has its own result type.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
    using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

    /// <summary>
    /// SRR_55 Störung "Restlebensdauer Fail-Safe-Units niedrig"
    /// </summary>
    public class SRR_55_RemainingServiceLifeOfFaiSafeUnitLow : SRR_Base
    {
        /// <summary>The ID</summary>
        public override string ID => "SRR_55";

        /// <summary>The latest revision</summary>
        public override uint LatestRevision => 1;

        /// <summary>Customer color</summary>
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        /// <summary>Service color</summary>
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <summary>Valid products</summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        /// <summary>Initializes a new instance of the <see cref="SRR_55_RemainingServiceLifeOfFaiSafeUnitLow" /> class.</summary>
        /// <param name="statusReportRuleConfigs">The configuration.</param>
        /// <param name="subRules">The sub rules.</param>
        public SRR_55_RemainingServiceLifeOfFaiSafeUnitLow(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        /// <inheritdoc />
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // A revision without its own case throws ArgumentOutOfRangeException instead of
            // falling back to revision 1.
            switch (revision)
            {
                case 1:
                    return this.AnalyzeImplRev1();
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        /// <remarks>
        /// <para>Wenn PRM 5081 Wert geändert 1 steht und PRM 5263 &gt; 500 oder PRM 5144 &gt; 500 =&gt; Störung.
        /// Wenn PRM 5081 Wert geändert 1 steht und PRM 5263 &lt; 500 und PRM 5144 &lt; 500 =&gt; keine Störung.
        /// Wenn PRM 5081 Wert geändert 0 steht =&gt; keine Störung.</para>
        /// </remarks>
        private AnalyzationResult AnalyzeImplRev1()
        {
            var deviceConfig = this.SnapshotFile.GetDeviceConfigFile();
            if (deviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // All three values are read up front, but 5263 and 5144 matter only after 5081 has
            // been confirmed as 1.
            uint? wordChanged5081 = deviceConfig.GetNumericValue(5081, DataObjectType.PRM);
            uint? statusOpenInMaxYears = deviceConfig.GetNumericValue(5263, DataObjectType.PRM);
            uint? statusCloseInMaxYears = deviceConfig.GetNumericValue(5144, DataObjectType.PRM);

            // A missing PRM 5081 passes with its own reason text.
            if (wordChanged5081 == null)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_5081 has no value");
            }

            // Any value other than 1, such as 0 or 2, passes before the two other values are
            // looked at.
            if (wordChanged5081 != 1)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_5081 is not 1");
            }

            // Takes the larger of the two values when both exist, otherwise whichever one exists;
            // with neither there is nothing to compare and the rule passes. Example: 5263 = 620
            // with 5144 missing gives 620, which exceeds 500 and leads to ErrorPending.
            var maxValueYears = 0u;
            if (statusOpenInMaxYears != null && statusCloseInMaxYears != null)
            {
                maxValueYears = Math.Max(statusOpenInMaxYears.Value, statusCloseInMaxYears.Value);
            }
            else if (statusOpenInMaxYears != null)
            {
                maxValueYears = statusOpenInMaxYears.Value;
            }
            else if (statusCloseInMaxYears != null)
            {
                maxValueYears = statusCloseInMaxYears.Value;
            }
            else
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_5263 and PRM_5144 have no values");
            }

            // The threshold is inclusive on the OK side: exactly 500 passes, and 501 raises the
            // error.
            if (maxValueYears <= 500)
            {
                return new AnalyzationResult(AnalyzationResultType.OK);
            }
            else
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }
        }
    }
}
