/*
 * Chooses the communication manager class from the protocol version in the device info and gives
 * it the connection's input and output streams.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Factory
{
    internal static class RenlanixCommunicationFactory
    {
        public static RenlanixCommunicationManager Create(ActuatorInfo info,
            IDeviceConnection connection)
        {
            // This is always false here, so both managers receive true as their last argument.
            var enableFrameManager = false;
            switch (info.ProtocolVersion)
            {
                case ProtocolVersion.V1:
                    return new RenlanixCommunicationManagerV1(connection.InputStream, connection.OutputStream,
                        !enableFrameManager);
                case ProtocolVersion.V2:
                    return new RenlanixCommunicationManagerV2(connection.InputStream, connection.OutputStream,
                        !enableFrameManager);
                default:
                    // Any protocol version other than V1 and V2 throws here, before any data
                    // definition work starts.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
