/*
 * Holds one rule result from a status report: the source file, the rule's id and name, its error
 * text and any additional information, all settable after construction.
 */
namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.Models
{
    public class StatusReportRuleItem
    {
        public string FileName { get; set; }
        public string RuleID { get; set; }
        public string RuleName { get; set; }
        public string ErrorText { get; set; }
        public string AdditionalInfo { get; set; }

        public StatusReportRuleItem(string fileName, string ruleId, string ruleName, string errorText, string additionalInfo)
        {
            FileName = fileName;
            RuleID = ruleId;
            RuleName = ruleName;
            ErrorText = errorText;
            AdditionalInfo = additionalInfo;
        }
    }
}
