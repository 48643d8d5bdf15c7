/*
 * Two actuator types. SA is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    public enum Ac2ActuatorType
    {
        SA,
        SQ
    }
}
