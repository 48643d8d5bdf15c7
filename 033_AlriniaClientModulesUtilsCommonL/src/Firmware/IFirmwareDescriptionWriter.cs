namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    /// <summary>
    /// Writes the description out as version.txt.
    /// </summary>
    public interface IFirmwareDescriptionWriter
    {
        /// <summary>
        /// Write version.txt.
        /// </summary>
        /// <param name="firmwareDescription"></param>
        void Write(FirmwareDescription firmwareDescription);
    }
}
