/*
 * Common base for the SUB_n status-report sub-rules; it passes construction through to RuleBase
 * and supplies a default configuration of type StatusReportRuleConfigSUB.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public abstract class SUB_Base : RuleBase
    {
        #region Construction
        public SUB_Base(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
            : base(reportRuleConfigs, subRules)
        {
        }
        #endregion

        #region File loading
        /// <inheritdoc/>
        protected override StatusReportRuleConfigBase GetDefaultConfig()
        {
            // The default config takes the rule's own ID, its latest revision and its comparison
            // variables.
            StatusReportRuleConfigBase returnConfig = new StatusReportRuleConfigSUB
            {
                ID = ID,
                Revision = LatestRevision,
                ComparisonVariables = GetComparisionVariables()
            };

            return returnConfig;
        }
        #endregion
    }
}
