namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    // The second piece of FirmwareDeviceService and FirmwareDirectoryInfoResult repeated every
    // member of FirmwareService.cs (the same constructor, reads, writes and directory listing);
    // each member is kept once, in FirmwareService.cs.

    public partial class FirmwareDeviceService
    {
    }

    public partial class FirmwareDirectoryInfoResult
    {
    }
}
