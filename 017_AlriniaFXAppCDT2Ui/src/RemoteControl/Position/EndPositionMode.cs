/*
 * Whether the end position depends on position or on torque.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Position
{
    public enum EndPositionMode
    {
        PositionDependent,
        TorqueDependent
    }
}
