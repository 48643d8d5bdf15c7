/*
 * Decides whether a firmware file suits a device type by reading one op code from its Intel HEX
 * data with OpCodeReader, then testing it against a bit pattern or bound for that type.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate
{
    public static class BasePlateFirmwareFileValidator
    {
        public static bool IsValid(string filePath, ImaticDeviceType deviceType)
        {
            // A null path, or a file with no qualifying data record, throws instead of returning
            // false.
            if (filePath == null || !OpCodeReader.TryGetOpCode(filePath, out var opCode))
            {
                throw new System.ArgumentException($"No op code found in file {filePath}.", nameof(filePath));
            }

            // Dim1 checks only the low byte, Imc1 the upper 24 bits, Imc11 an upper bound and
            // Imc21 the upper 12 bits; every other type returns false.
            switch (deviceType)
            {
                case (ImaticDeviceType.Dim1):
                    return (opCode & 0xFF) == 0xFA;
                case (ImaticDeviceType.Imc1):
                    return (opCode & 0xFFFFFF00) == 0xE59FF000;
                case (ImaticDeviceType.Imc11):
                    return (opCode < 524287);
                case (ImaticDeviceType.Imc21):
                    return (opCode & 0xFFF00000) == 0x08000000;
                default:
                    return false;
            }
        }
    }
}
