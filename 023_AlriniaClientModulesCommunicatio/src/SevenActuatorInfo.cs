/*
 * Adds the connection's encryption details to the base actuator description and keeps them
 * non-null, since both the constructor and the EncryptionInfo setter reject null with
 * ArgumentNullException.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven
{
    public class SevenActuatorInfo : ActuatorInfo
    {
        private ConnectionEncryptionInfo _encryptionInfo;

        public SevenActuatorInfo(string firmwareVersion, string dataDefinitionVersion, ProtocolVersion protocolVersion,
            int protocolVersionId, DeviceIdentType deviceIdentType,
            ConnectionEncryptionInfo encryptionInfo, bool hasFirmware = true)
            : base(firmwareVersion, dataDefinitionVersion, protocolVersion, protocolVersionId, deviceIdentType, hasFirmware)
        {
            // The ?? throw runs before the setter is reached, so a null argument is reported under
            // the parameter name encryptionInfo instead of value.
            EncryptionInfo = encryptionInfo ?? throw new System.ArgumentNullException(nameof(encryptionInfo), @"Encryption info cannot be null");
        }

        public ConnectionEncryptionInfo EncryptionInfo
        {
            get { return _encryptionInfo; }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException(nameof(value), @"Encryption info cannot be null");
                }

                _encryptionInfo = value;
            }
        }
    }
}
