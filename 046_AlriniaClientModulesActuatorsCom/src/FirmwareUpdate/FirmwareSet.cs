/*
 * An immutable bundle naming one firmware file with the device type and firmware type it targets;
 * the readonly fields are set once by the constructor.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate
{
    public class FirmwareSet
    {
        public readonly ImaticDeviceType DeviceType;
        public readonly string FwFile;
        public readonly FirmwareType FwType;

        public FirmwareSet(string fwFile, ImaticDeviceType deviceType, FirmwareType fwType)
        {
            FwFile = fwFile;
            DeviceType = deviceType;
            FwType = fwType;
        }
    }
}
