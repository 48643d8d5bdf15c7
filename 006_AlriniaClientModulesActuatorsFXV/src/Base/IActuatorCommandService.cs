namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base
{
    /// <summary>
    /// Service that sends commands to the actuator of an ActuatorViewModel; handed in through
    /// ActuatorViewModel.Init.
    /// </summary>
    public interface IActuatorCommandService
    {
    }
}
