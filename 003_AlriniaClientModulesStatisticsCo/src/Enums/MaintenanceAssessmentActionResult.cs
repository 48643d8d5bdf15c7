namespace Alrinia.Client.Modules.Statistics.Common.Logic.Enums
{
    /// <summary>
    /// Outcome of a maintenance-assessment action, split into cloud and local results. The
    /// attribute is written with its namespace-qualified name because this file has no using
    /// directive for it.
    /// </summary>
    public enum MaintenanceAssessmentActionResult
    {
        [Common.Logic.Attributes.DisplayName("Undefined")]
        Undefined = 0,
        [Common.Logic.Attributes.DisplayName("In Cloud Uploaded")]
        InCloudUploaded = 1,
        [Common.Logic.Attributes.DisplayName("In Cloud Maintenance Updated")]
        InCloudMaintenanceUpdated = 2,
        [Common.Logic.Attributes.DisplayName("In Cloud Deleted")]
        InCloudDeleted = 3,
        [Common.Logic.Attributes.DisplayName("Local Saved")]
        LocalSaved = 4,
        [Common.Logic.Attributes.DisplayName("Local Deleted")]
        LocalDeleted = 5,
        /// <summary>
        /// LocalUpdated has its own value, distinct from LocalDeleted, so converting the number back
        /// to the enum, or calling ToString on it, tells the two apart.
        /// </summary>
        [Common.Logic.Attributes.DisplayName("Local Updated")]
        LocalUpdated = 6
    }
}
