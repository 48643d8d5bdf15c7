namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Resources
{
    /// <summary>
    /// Marks the assembly that embeds the status-report resources (the rule texts workbook
    /// "StatusReportRules_Texts" and the end-of-service table).
    /// </summary>
    public static class ResourceConstants
    {
    }
}
