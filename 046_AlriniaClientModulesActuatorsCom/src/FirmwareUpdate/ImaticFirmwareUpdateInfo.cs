using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Boards the firmware update can serve.
    /// </summary>
    public static class ImaticFirmwareUpdateInfo
    {
        /// <summary>
        /// Base plates whose application can be updated: those a firmware file can be checked
        /// against (BasePlateFirmwareFileValidator).
        /// </summary>
        public static List<ImaticDeviceType> UpdateableBasePlates { get; } = new List<ImaticDeviceType>
        {
            ImaticDeviceType.Dim1,
            ImaticDeviceType.Imc1,
            ImaticDeviceType.Imc11,
            ImaticDeviceType.Imc21
        };
    }
}
