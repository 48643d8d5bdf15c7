using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.ActuatorMetaData
{
    /// <summary>
    /// Metadata of a Renlanix actuator: the device name is its display name, beside the control's
    /// serial and order number.
    /// </summary>
    public class RenlanixActuatorMetadata : ActuatorMetadata
    {
        public RenlanixActuatorMetadata(string deviceName, string serialNumber, string orderNo)
            : base(deviceName, serialNumber, orderNo)
        {
        }
    }
}
