/*
 * Maintenance categories with explicit values from 0 to 5. Mechanics is the default.
 */
namespace Alrinia.FX.App.CDT2.Ui.MaintenanceInfo
{
    public enum MaintenanceCategory
    {
        Mechanics = 0,
        Oring = 1,
        Lubricant = 2,
        Contactor = 3,
        MaintenanceInterval = 4,
        Electronics = 5
    }
}
