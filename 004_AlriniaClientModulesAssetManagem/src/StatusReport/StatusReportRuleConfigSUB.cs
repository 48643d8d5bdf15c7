/*
 * Marks a config as belonging to a sub-rule and adds nothing to the base settings.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    public class StatusReportRuleConfigSUB : StatusReportRuleConfigBase
    {
        public StatusReportRuleConfigSUB()
        { }
    }
}
