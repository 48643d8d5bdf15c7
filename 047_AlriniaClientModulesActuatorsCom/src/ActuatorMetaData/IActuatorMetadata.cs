/*
 * Read-write contract for an actuator's display name, serial number and order number.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData
{
    public interface IActuatorMetadata
    {
        string DisplayName { get; set; }

        string SerialNumber { get; set; }

        string OrderNo { get; set; }
    }
}
