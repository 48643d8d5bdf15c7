/*
 * Defines a red-rated status report rule for the generic product whose analysis comes entirely
 * from SRR_Base_ProcData. The class adds no logic of its own. It supplies only its ID, a single
 * revision, its colors, its valid products and the number 1585 for the base constructor.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Error CAN Interface at inverter
    /// </summary>
    public class SRR_80_ErrorInverter : SRR_Base_ProcData
    {
        #region Object infos

        public override string ID { get; } = "SRR_80";
        public override uint LatestRevision { get; } = 1;
        public override TrafficLightColor CustomerColor { get; } = TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor { get; } = TrafficLightColor.Red;
        public override Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType[] ValidProducts { get; } =
        {
            Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.Generic
        };

        #endregion

        #region Constructors

        /// <summary>
        /// The number 1585 is handed to the base class unchanged, together with the configs and
        /// sub-rules.
        /// </summary>
        public SRR_80_ErrorInverter(
            StatusReportRuleConfigs statusReportRuleConfigs,
            List<SUB_Base> subRules)
            : base(statusReportRuleConfigs,
                  subRules,
                  1585)
        {
        }

        #endregion
    }
}
