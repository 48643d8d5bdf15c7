/*
 * Switch positions. Error is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    public enum SwitchPositionType
    {
        Error,
        Local,
        Off,
        Remote
    }
}
