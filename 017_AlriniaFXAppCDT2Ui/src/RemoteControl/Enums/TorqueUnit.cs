/*
 * Units for displaying torque. Nm is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    public enum TorqueUnit
    {
        Nm,
        Ftlb,
        Percent,
        KiloNewton
    }
}
