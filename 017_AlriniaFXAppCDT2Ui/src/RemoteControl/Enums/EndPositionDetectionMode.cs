/*
 * Undefined is -1, so a default-initialized value reads as Limit, not Undefined.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    public enum EndPositionDetectionMode
    {
        Undefined = -1,
        Limit = 0,
        Torque = 1,
    }
}
