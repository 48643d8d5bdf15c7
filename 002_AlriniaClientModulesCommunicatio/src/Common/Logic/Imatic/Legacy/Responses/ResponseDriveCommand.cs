/*
 * Recognises and decodes the reply to a drive command. IsCompleted decides from the bytes gathered
 * so far whether the frame is whole, allowing for an optional leading 'D' echo. Parse then checks
 * the status byte against ACK and the final byte against a Crc8.Xor checksum. Only when both match
 * does it turn the hex-text payload into bytes and read positions, torques and status fields from
 * fixed offsets.
 */
using System;
using System.Linq;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    using Protocol = Alrinia.Client.Modules.Communication.Imatic.Protocol;

    public class ResponseDriveCommand : Response
    {
        private const byte ACK = 0x5A;

        public bool Success { get; private set; }

        public bool ValidCrc { get; private set; }

        public float ActualPosition { get; private set; }

        public float MinPosition { get; private set; }

        public float MaxPosition { get; private set; }

        public short Torque { get; private set; }

        public short CloseTorque { get; private set; }

        public short OpenTorque { get; private set; }

        public byte OperationMode { get; private set; }

        public byte Status { get; private set; }

        public byte BusStatus { get; private set; }

        public byte Leds { get; private set; }

        internal ResponseDriveCommand() : base(RequestType.Drive)
        {
        }

        /// <summary>
        /// A lone 'D' is only the echo. Otherwise byte 1+ofs is the payload length, and the frame
        /// needs that many bytes plus the command, length and checksum bytes. For example, with the
        /// echo and a length of 44, 48 bytes are required.
        /// </summary>
        internal static bool IsCompleted(byte[] data)
        {
            if (data == null || data.Length < 1)
                return false;

            if (data.Length == 1 && data[0] == 'D')
                return false;

            var ofs = data[0] == 'D' ? 1 : 0;

            if (data.Length < 2 + ofs)
                return false;

            var msgLen = data[1 + ofs];

            return data.Length >= msgLen + 3 + ofs; // command + length + crc => + 3
        }

        internal static ResponseDriveCommand Parse(byte[] data)
        {
            var result = new ResponseDriveCommand();
            var ofs = (data[0] == 'D') ? 1 : 0;
            var crc = Crc8.Xor(data, ofs, data.Length - ofs - 1);
            result.Success = data[ofs] == ACK;
            result.ValidCrc = crc == data[data.Length - 1];
            // On a NAK or a checksum mismatch, every numeric field keeps its default of zero, so
            // callers must test Success and ValidCrc before using them.
            if (!result.Success || !result.ValidCrc)
                return result;

            // The decoded payload must supply 22 bytes (44 hex characters) for the reads below, or
            // BitConverter and the indexing throw; floats and shorts are read in host byte order.
            var payload = GetBinaryPayload(data, ofs);
            result.ActualPosition = BitConverter.ToSingle(payload, 0);
            result.MinPosition = BitConverter.ToSingle(payload, 4);
            result.MaxPosition = BitConverter.ToSingle(payload, 8);
            result.Torque = BitConverter.ToInt16(payload, 12);
            result.CloseTorque = BitConverter.ToInt16(payload, 14);
            result.OpenTorque = BitConverter.ToInt16(payload, 16);
            result.OperationMode = payload[18];
            result.Status = payload[19];
            result.BusStatus = payload[20];
            result.Leds = payload[21];

            return result;
        }

        private static byte[] GetBinaryPayload(byte[] data, int ofs = 0)
        {
            // Takes data[1+ofs] characters after the status and length bytes and converts each
            // pair of characters; for example, "3F80" becomes 0x3F, 0x80.
            var hexString = System.Text.Encoding.ASCII.GetString(data.Skip(2+ofs).Take(data[1+ofs]).ToArray());
            return Enumerable.Range(0, hexString.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hexString.Substring(x, 2), 16)).ToArray();
        }

        /// <summary>
        /// Maps the same codes RequestDriveCommand sends back to commands: 0 is Stop, 1 is Close
        /// and 2 is Open, and any other byte throws with the byte as the message.
        /// </summary>
        private static Protocol.RemoteControlCommand ToDriveCommand(byte b)
        {
            switch (b)
            {
                case 0:
                    return Protocol.RemoteControlCommand.Stop;
                case 1:
                    return Protocol.RemoteControlCommand.Close;
                case 2:
                    return Protocol.RemoteControlCommand.Open;
                default:
                    throw new ArgumentOutOfRangeException(b.ToString());
            }
        }
    }
}
