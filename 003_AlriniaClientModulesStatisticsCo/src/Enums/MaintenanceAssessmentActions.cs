/*
 * Names the add, edit and delete actions on a maintenance assessment, with Undefined as 0, so an
 * unset value reads as Undefined.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Enums
{
    public enum MaintenanceAssessmentActions
    {
        [DisplayName("Undefined")]
        Undefined = 0,
        [DisplayName("Add New Maintenance Assessment")]
        AddNewMaintenanceAssessment= 1,
        [DisplayName("Edit Maintenance Assessment")]
        EditMaintenanceAssessment = 2,
        [DisplayName("Delete Maintenance Assessment")]
        DeleteMaintenanceAssessment = 3
    }
}
