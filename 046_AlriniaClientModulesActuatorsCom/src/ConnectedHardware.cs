using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic
{
    /// <summary>
    /// One board found on the actuator with the firmware version it reported (null or "-//-" when
    /// it could not be read).
    /// </summary>
    public class ConnectedHardware
    {
        public ConnectedHardware(ImaticDeviceType deviceType, string firmwareVersion)
        {
            DeviceType = deviceType;
            FirmwareVersion = firmwareVersion;
        }

        public ImaticDeviceType DeviceType { get; }

        public string FirmwareVersion { get; }

        public override string ToString()
        {
            return $"{DeviceType} {FirmwareVersion}";
        }
    }
}
