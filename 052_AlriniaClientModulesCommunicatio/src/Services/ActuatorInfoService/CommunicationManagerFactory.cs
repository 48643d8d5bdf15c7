/*
 * Builds a protocol-specific Renlanix communication manager, either from a given protocol version
 * or by first querying the device's actuator info for it. The async path reads that info over the
 * device's streams, then passes those same streams to Create.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ActuatorInfoService
{
    public static class CommunicationManagerFactory
    {
        public static RenlanixCommunicationManager Create(ProtocolVersion protocolVersion, Stream input, Stream output)
        {
            // V1 and V2 each get their own manager over the given streams; None or any other value
            // throws ArgumentOutOfRangeException.
            return protocolVersion switch
            {
                ProtocolVersion.V1 => new RenlanixCommunicationManagerV1(input, output),
                ProtocolVersion.V2 => new RenlanixCommunicationManagerV2(input, output),
                ProtocolVersion.None => throw new ArgumentOutOfRangeException(nameof(protocolVersion), protocolVersion, null),
                _ => throw new ArgumentOutOfRangeException(nameof(protocolVersion), protocolVersion, null)
            };
        }
        
        public static async Task<RenlanixCommunicationManager> CreateAsync(IDeviceConnection deviceConnection)
        {
            var communicationService = new RenlanixActuatorInfoService();
            var actuatorInfo = await communicationService.GetActuatorInfoAsync(deviceConnection.InputStream, deviceConnection.OutputStream);
            // A null actuator info falls back to None, so Create throws instead of returning a
            // manager for an unknown protocol.
            return Create(actuatorInfo?.ProtocolVersion ?? ProtocolVersion.None, deviceConnection.InputStream, deviceConnection.OutputStream);
        }
    }
}
