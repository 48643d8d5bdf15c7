/*
 * Rotation sense. Clockwise is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    public enum Rotation
    {
        Clockwise, 
        CounterClockwise
    }
}
