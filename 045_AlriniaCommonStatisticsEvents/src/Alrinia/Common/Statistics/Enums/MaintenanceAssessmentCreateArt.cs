namespace Alrinia.Common.Statistics.Enums
{
    /// <summary>
    /// How a maintenance assessment was created, either manually or from a snapshot.
    /// </summary>
    public enum MaintenanceAssessmentCreateArt
    {
        Undefined = 0,
        CreateManually = 1,
        CreateFromSnapshot = 2
    }
}
