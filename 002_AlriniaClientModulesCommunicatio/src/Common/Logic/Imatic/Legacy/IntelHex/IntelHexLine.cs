/*
 * Holds one Intel HEX record, built either from its text or from address, type and payload. It
 * also turns record text into the raw bytes sent to the device, keeping ':' as 0x3A and turning
 * every hex pair into one byte.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.IntelHex
{
    using System;
    using System.Globalization;

    public class IntelHexLine
    {
        public const byte DataRecord = 0x00;
        public const byte EofRecord = 0x01;
        public const byte ExtendedSegmentAddressRecord = 0x02;
        public const byte StartSegmentAddressRecord = 0x03;     // not supported by IMC
        public const byte ExtendedLinearAddressRecord = 0x04;
        public const byte StartLinearAddressRecord = 0x05;      // not supported by IMC
        public byte Length { get; set; }
        public ushort Address { get; set; }
        public byte RecordType { get; set; }
        public byte[] Payload { get; set; }
        public byte Crc { get; set; }

        private string _line;

        /// <summary>
        /// Builds the record text and then parses it, so the properties are set by the same path as
        /// the string constructor. A payload of more than 128 bytes throws.
        /// </summary>
        public IntelHexLine(ushort addr, byte recordType, byte[] payload)
        {
            if (payload.Length > 128)
            {
                throw new Exception("Invalid payload lenght");
            }

            var s = $":{payload.Length:X2}{addr:X4}{recordType:X2}" + BitConverter.ToString(payload).Replace("-", "");

            // The checksum is the low byte of the sum of length, both address bytes, type and
            // payload, negated. For example, address 0x0010, type 0 and payload {0xAB} sum to
            // 0xBC, which gives 0x44.
            var xor = (ushort) ((payload.Length + (addr >> 8) + (addr & 0xff) + recordType) & 0xff);
            for (var i = 0; i < payload.Length; i++)
                xor += payload[i];

            // Two's complement
            s += $"{~xor + 1 & 0xff:X2}";
            ParseHexLine(s);
        }

        public IntelHexLine(string line)
        {
            ParseHexLine(line);
        }

        /// <summary>
        /// Reads fixed offsets: length at 1, address at 3, type at 7, payload at 9 and the checksum
        /// right after the payload. The checksum is stored as read, not recomputed, and a string
        /// that is too short throws from Substring.
        /// </summary>
        private void ParseHexLine(string s)
        {
            _line = s;

            // Extract colon
            var colon = s.Substring(0, 1);

            // Extract length
            var lenString = s.Substring(1, 2);
            Length = byte.Parse(lenString, NumberStyles.HexNumber);

            var payloadStringLength = Length * 2;

            // Extract address
            var addr = s.Substring(3, 4);
            Address = ushort.Parse(addr, NumberStyles.HexNumber);

            // Extract type 
            var recordType = s.Substring(7, 2);
            RecordType = byte.Parse(recordType, NumberStyles.HexNumber);

            // Extract data
            var payload = s.Substring(9, payloadStringLength);
            Payload = new byte[payload.Length / 2];
            var payloadIndex = 0;
            for (var i = 0; i < payload.Length; i += 2)
            {
                Payload[payloadIndex++] = byte.Parse(payload.Substring(i, 2), NumberStyles.HexNumber);
            }

            // Extract crc
            var crc = s.Substring(9 + payloadStringLength, 2);
            Crc = byte.Parse(crc, NumberStyles.HexNumber);
        }

        public byte[] ToBinary()
        {
            return IntelHexLine.ToBinary(_line);
        }

        public static byte[] ToBinary(string line)
        {
            // Expects an odd-length line made of ':' plus hex pairs. For example, ':0100000001'
            // has 11 characters and yields 6 bytes.
            var binary = new byte[line.Length / 2 + 1];
            var length = line.Length;
            binary[0] = 0x3a;
            var index = 1;
            for (var i = 1; i < length; i += 2)
            {
                binary[index++] = byte.Parse(line.Substring(i, 2), NumberStyles.HexNumber);
            }

            return binary;
        }
    }
}
