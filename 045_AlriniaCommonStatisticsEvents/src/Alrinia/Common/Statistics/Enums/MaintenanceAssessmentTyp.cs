namespace Alrinia.Common.Statistics.Enums
{
    /// <summary>
    /// Kind of maintenance assessment; reported by name.
    /// </summary>
    public enum MaintenanceAssessmentTyp
    {
        Undefinded
    }
}
