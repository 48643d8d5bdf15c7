using Alrinia.Common.General.Firmware;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    /// <summary>
    /// Names on the device's file system used by the firmware update: the folder the new firmware
    /// files are written to, and the version info file written last.
    /// </summary>
    public static class RenlanixView
    {
        public const string DOWNLOAD_FOLDER_NAME = "DOWNLOAD";

        public const string VERS_INFO_FILE_NAME = FirmwareFilesVersInfoParser.FileName;
    }
}
