/*
 * Drive direction. Undefined is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    public enum DriveDirection
    {
        Undefined,
        Open,
        Close
    }
}
