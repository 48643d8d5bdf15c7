/*
 * Extracts a 32-bit op code from the first Intel HEX data record whose length is at least 8; the
 * validator uses it for device checks.
 */
using System;
using System.IO;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.IntelHex;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate
{
    public static class OpCodeReader
    {
        public static bool TryGetOpCode(string filePath, out uint opCode)
        {
            opCode = 0;
            // Reads line by line, skipping records of other types and shorter data records; if
            // none qualifies, the result is false and opCode stays 0.
            using (var stream = new StreamReader(filePath))
            {
                string hexDataLine = "";
                while ((hexDataLine = stream.ReadLine()) != null)
                {
                    var intelHexLine = new IntelHexLine(hexDataLine);
                    if (intelHexLine.RecordType == 0x0)
                    {
                        var data = intelHexLine.ToBinary();
                        if (intelHexLine.Length >= 8)
                        {
                            // Takes the four bytes that start at offset 9 of the line's binary
                            // form, in machine byte order as BitConverter reads them.
                            opCode = BitConverter.ToUInt32(data, 9);
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
