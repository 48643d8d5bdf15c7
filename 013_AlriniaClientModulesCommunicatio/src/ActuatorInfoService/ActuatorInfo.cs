using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService
{
    /// <summary>
    /// What an actuator info service found out about a connected device: versions, the protocol
    /// it speaks and its identification.
    /// </summary>
    public class ActuatorInfo
    {
        public ActuatorInfo(string firmwareVersion, string dataDefinitionVersion, ProtocolVersion protocolVersion,
            int protocolVersionId, DeviceIdentType deviceIdentType, bool hasFirmware = true)
        {
            FirmwareVersion = firmwareVersion;
            DataDefinitionVersion = dataDefinitionVersion;
            ProtocolVersion = protocolVersion;
            ProtocolVersionId = protocolVersionId;
            DeviceIdentType = deviceIdentType;
            HasFirmware = hasFirmware;
        }

        public string FirmwareVersion { get; }

        public string DataDefinitionVersion { get; }

        public ProtocolVersion ProtocolVersion { get; }

        public int ProtocolVersionId { get; }

        public DeviceIdentType DeviceIdentType { get; }

        /// <summary>
        /// False when the device answered but no firmware (application) could be identified.
        /// </summary>
        public bool HasFirmware { get; }

        private EmbeddedVersion _embeddedVersion;

        /// <summary>
        /// The firmware and data definition versions parsed (variant, firmware, data definition);
        /// built on first use.
        /// </summary>
        public EmbeddedVersion EmbeddedVersion =>
            _embeddedVersion ??= new EmbeddedVersion(FirmwareVersion, DataDefinitionVersion);
    }
}
