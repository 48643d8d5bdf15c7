/*
 * Actuator motion types. Undefined is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    public enum ActuatorType
    {
        Undefined,
        MultiTurn,
        PartTurn,
        Linear
    }
}
