using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.ActuatorMetaData
{
    /// <summary>
    /// Metadata of an Imatic actuator: the tag (KKS) is its display name and the commission number
    /// its order number.
    /// </summary>
    public class ImaticActuatorMetadata : ActuatorMetadata
    {
        public ImaticActuatorMetadata(string tagKks, string serialNumber, string commissionNumber)
            : base(tagKks, serialNumber, commissionNumber)
        {
        }
    }
}
