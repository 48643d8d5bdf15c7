using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    /// <summary>
    /// Kind of a firmware file or of a firmware entry read from the device. The numbers are the
    /// file type ids of the FI lines of VERSINFO.TXT ("FI-&lt;id&gt;.&lt;number&gt;"); ControlledNonUpdated
    /// is a flag added to entries that are read from the device and never updated by the tool.
    /// </summary>
    [Flags]
    public enum FirmwareFileType
    {
        None = 0,
        Controller = 1,
        Logic = 2,
        Digital = 3,
        Analog = 4,
        Font = 5,
        Language = 6,
        Paket = 7,
        BoardFirmware = 8,
        DistributedSystem = 9,
        LocalizationFile = 10,
        ControlledNonUpdated = 0x100
    }
}
