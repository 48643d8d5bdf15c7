using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Diagnostics.CodeAnalysis;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Rule: 018347_SRR_43
    /// Corrects the Control Direction in the service program according to a sub-rule
    /// Error: red
    /// </summary>
    public class SRR_43_ConspicuousTurnDirection : SRR_Base_ConspicuousTurnDirectionPowerCircuit
    {
        #region Properties

        /// <summary>
        /// Gets the rule ID
        /// </summary>
        public override string ID => "SRR_43";

        /// <summary>
        /// Gets the latest revision.
        /// </summary>
        public override uint LatestRevision => 1;

        /// <summary>
        /// Gets the color of the customer traffic light.
        /// </summary>
        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;

        /// <summary>
        /// Gets the color of the service traffic light.
        /// </summary>
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;

        /// <summary>
        /// Gets the valid products.
        /// </summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SRR_43_ConspicuousTurnDirection"/> class.
        /// </summary>
        /// <param name="statusReportRuleConfigs">The status report rule configs.</param>
        /// <param name="subRules">The sub rules.</param>
        [SuppressMessage("Code Climate", "S125:Remove that commented out code.", Justification = "Just comment")]
        public SRR_43_ConspicuousTurnDirection(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, true)
        {
        }

        #endregion Constructor
    }
}
