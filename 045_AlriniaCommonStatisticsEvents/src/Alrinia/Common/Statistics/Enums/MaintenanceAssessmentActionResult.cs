namespace Alrinia.Common.Statistics.Enums
{
    /// <summary>
    /// Where a maintenance assessment action ended up, in the cloud or locally.
    /// </summary>
    public enum MaintenanceAssessmentActionResult
    {
        Undefined = 0,
        InCloudUploaded = 1,
        InCloudMaintenanceUpdated = 2,
        InCloudDeleted = 3,
        LocalSaved = 4,
        LocalDeleted = 5,
        LocalUpdated = 6
    }
}
