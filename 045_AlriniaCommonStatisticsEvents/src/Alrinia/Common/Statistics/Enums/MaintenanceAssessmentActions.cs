namespace Alrinia.Common.Statistics.Enums
{
    /// <summary>
    /// What the user did with a maintenance assessment.
    /// </summary>
    public enum MaintenanceAssessmentActions
    {
        Undefined = 0,
        AddNewMaintenanceAssessment = 1,
        EditMaintenanceAssessment = 2,
        DeleteMaintenanceAssessment = 3
    }
}
