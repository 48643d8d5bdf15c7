namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models
{
    /// <summary>
    /// Firmware kinds used by the download flow.
    /// </summary>
    public enum FirmwareType
    {
        Application,
        Bootloader,
        BootloaderHard
    }
}
