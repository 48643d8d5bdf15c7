namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade.Enums
{
    /// <summary>
    /// Position of the selector switch on the device.
    /// </summary>
    public enum OperationModeSwitchType
    {
        OperationModeSwitchTypeOff = 0,
        OperationModeSwitchTypeLocal = 1,
        OperationModeSwitchTypeRemote = 2
    }
}
