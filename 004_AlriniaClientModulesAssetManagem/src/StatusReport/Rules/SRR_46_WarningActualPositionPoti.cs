using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Diagnostics.CodeAnalysis;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Rule: 018347_SRR_46
    /// poti plausibility warning active
    /// Error: yellow
    /// </summary>
    public class SRR_46_WarningActualPositionPoti : SRR_Base_WarningActualPosition
    {
        #region Properties
        /// <summary>
        /// Gets the rule ID
        /// </summary>
        public override string ID => "SRR_46";

        /// <summary>
        /// Gets the latest revision.
        /// </summary>
        public override uint LatestRevision => 1;

        /// <summary>
        /// Gets the color of the customer traffic light.
        /// </summary>
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        /// <summary>
        /// Gets the color of the service traffic light.
        /// </summary>
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <summary>
        /// Gets the valid products.
        /// </summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SRR_46_WarningActualPositionPoti"/> class.
        /// </summary>
        /// <param name="statusReportRuleConfigs">The status report rule configs.</param>
        /// <param name="subRules">The sub rules.</param>
        [SuppressMessage("Code Climate", "S125:Remove that commented out code.", Justification = "Just comment")]
        public SRR_46_WarningActualPositionPoti(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 1)
        {
        }
        #endregion Constructor
    }
}
