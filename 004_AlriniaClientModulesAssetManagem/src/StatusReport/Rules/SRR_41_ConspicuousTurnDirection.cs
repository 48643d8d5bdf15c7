using System.Collections.Generic;

using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Conspicuous turn direction SubRule for intended direction open
    /// </summary>
    public class SRR_41_ConspicuousTurnDirection : SRR_Base_ConspicuousTurnDirectionControl
    {
        #region Public Properties

        /// <inheritdoc />
        public override string ID => "SRR_41";

        /// <inheritdoc />
        public override uint LatestRevision => 1;

        /// <inheritdoc />
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        /// <inheritdoc />
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <inheritdoc />
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="statusReportRuleConfigs">config for the sub rule</param>
        /// <param name="subRules">list of sub_rules needed for this rule</param>
        public SRR_41_ConspicuousTurnDirection(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, false)
        {
        }
        #endregion
    }
}
