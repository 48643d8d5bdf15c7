/*
 * Creates the protocol communication manager on the connection's input and output streams and
 * applies the encryption info. Only SevenActuatorInfo carries that info.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Factory
{
    public class SevenCommunicationFactory
    {
        internal static SevenProtoCommunicationManager Create(ActuatorInfo info, IDeviceConnection connection)
        {
            var communicationManager = new SevenProtoCommunicationManager(connection.InputStream,
                connection.OutputStream);

            if(info is SevenActuatorInfo sevenActuatorInfo)
            {
                communicationManager.SetEncryptionInfo(sevenActuatorInfo.EncryptionInfo);
            }
            else
            {
                // Any other info type throws ArgumentException, and the manager constructed above
                // is never returned.
                throw new ArgumentException("Invalid actuator info type. Expected SevenActuatorInfo.", nameof(info));
            }

            return communicationManager;
        }
    }
}
