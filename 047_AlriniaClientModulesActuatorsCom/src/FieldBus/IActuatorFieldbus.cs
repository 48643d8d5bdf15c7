namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus
{
    /// <summary>
    /// The fieldbus built into the actuator. Each family provides its own implementation.
    /// </summary>
    public interface IActuatorFieldbus
    {
    }
}
