using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ActuatorInfoService
{
    /// <summary>
    /// What the Renlanix info service found out about a connected controller.
    /// </summary>
    public class ActuatorInfoRenlanix : ActuatorInfo
    {
        public ActuatorInfoRenlanix(string firmwareVersion, string dataDefinitionVersion, ProtocolVersion protocolVersion,
            int protocolVersionId, DeviceIdentType deviceIdentType, bool hasFirmware = true)
            : base(firmwareVersion, dataDefinitionVersion, protocolVersion, protocolVersionId, deviceIdentType, hasFirmware)
        {
        }
    }
}
