/*
 * Plain holder pairing a firmware version string with its raw bytes.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    public class FirmwareData
    {
        public string Version { get; set; }

        public byte[] Data {get; set; }
    }
}
