/*
 * Tells whether a maintenance assessment was created manually or from a snapshot; Undefined holds
 * 0.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Enums
{
    public enum MaintenanceAssessmentCreateArt
    {
        [DisplayName("Undefined")]
        Undefined = 0,
        [DisplayName("Create Manually")]
        CreateManually = 1,
        [DisplayName("Create From Snapshot")]
        CreateFromSnapshot = 2
    }
}
