/*
 * Decodes the reply to a menu-node read. IsCompleted decides when a frame is whole from its node
 * byte. Parse checks for the 'Z' acknowledgement, copies the content, and compares a CRC-16 over
 * it with the frame's last two bytes. A leading 't' byte is optional and shifts the offsets by
 * one.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseReadMenuNode : Response
    {
        public bool Acked { get; }

        public bool ValidCrc { get; }
        public byte[] Payload { get; }

        private ResponseReadMenuNode(bool acked, byte[] payload, bool validCrc) : base(RequestType.ReadMenuNode)
        {
            Acked = acked;
            Payload = payload;
            ValidCrc = validCrc;
        }


        //
        // S01_No PIN	“T\x02” + <Content> + <Crc16>	108
        // S01_PIN	“T\x02” + <Content> + <Crc16>	108
        // S02_No PIN	“T\x02” + <Content> + <Crc16>	112
        internal static bool IsCompleted(byte[] data)
        {
            if (data == null || data.Length < 1)
                return false;

            if (data.Length == 1 && data[0] == 't')
                return false;

            var ofs = data[0] == 't' ? 1 : 0;

            // The node byte at index 2+ofs must be present before the expected length can be
            // chosen.
            if (data.Length < 3 + ofs)
                return false;

            // The node byte selects the fixed content length; any node not listed ends the reply as is.
            var menuNode = data[2 + ofs];

            int expectedMessageLength;
            switch (menuNode)
            {
                case 50: //2S1
                    expectedMessageLength = 108;
                    break;
                case 51: //2S2
                    expectedMessageLength = 108;
                    break;
                case 52: //3S1
                    expectedMessageLength = 112;
                    break;
                default:
                    return true;
            }

            // For example, node 52 with a leading 't' needs 112+3+1 = 116 bytes.
            return data.Length >= expectedMessageLength+3+ofs; // command + length + crc => + 3
        }

        internal static ResponseReadMenuNode Parse(byte[] data)
        {
            // Buffers shorter than two bytes are reported as not acknowledged, with no payload and
            // an invalid CRC.
            if (data.Length < 2)
                return new ResponseReadMenuNode(false, null, false);

            var hasAckBeenReceivedCorrectly = data[0] == 'Z' || (data[0] == 't' && data[1] == 'Z');

            var ofs = data[0] == 't' ? 1 : 0;

            byte[] payload = null;
            bool isValid = false;

            if (hasAckBeenReceivedCorrectly)
            {
                // The payload runs from just after 'Z' up to but not including the two CRC bytes,
                // so it includes the node byte. A 10-byte frame without 't' gives 7 payload bytes,
                // indices 1 to 7.
                payload = new byte[data.Length - 3 - ofs];
                
                Buffer.BlockCopy(data, 1 + ofs, payload, 0, payload.Length);
                var crc = Crc16.Xor(ref payload);
                // The received CRC is read as low byte then high byte from the frame's last two
                // positions.
                var msgCRCLsb = data[data.Length - 2];
                var msgCRCMsb = data[data.Length - 1];

                var calCRCMsb = Convert.ToByte((crc & 65280) >> 8);
                var calCRCLsb = Convert.ToByte(crc & 0xff);

                // ValidCrc can only be true for acknowledged replies whose two trailing bytes
                // match the computed value's low and high bytes.
                isValid = (calCRCMsb == msgCRCMsb) && (calCRCLsb == msgCRCLsb);
            }

            return new ResponseReadMenuNode(hasAckBeenReceivedCorrectly, payload, isValid);
        }
    }
}
