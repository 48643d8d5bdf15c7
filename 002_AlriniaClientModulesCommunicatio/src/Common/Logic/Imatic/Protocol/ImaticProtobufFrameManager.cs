using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FrameManager;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Protocol
{
    /// <summary>
    /// Frame of the protobuf link: start byte 0x7E, payload length (16 bit, low byte first), the
    /// serialized message, and the Crc16 of the payload (low byte first).
    /// </summary>
    public class ImaticProtobufFrameManager : FrameManagerBase
    {
        public const byte StartDelimiter = 0x7E;
        private const int Header = 3;

        protected override int CRCSize => 2;

        protected override uint FrameMinLength => Header + 2;

        protected override uint HeaderSize => Header;

        public override byte[] Pack(byte[] data)
        {
            var frame = new byte[data.Length + Header + 2];
            frame[0] = StartDelimiter;
            frame[1] = (byte)(data.Length & 0xff);
            frame[2] = (byte)((data.Length >> 8) & 0xff);
            Array.Copy(data, 0, frame, Header, data.Length);
            var crc = PayloadCrc(data);
            frame[frame.Length - 2] = (byte)(crc & 0xff);
            frame[frame.Length - 1] = (byte)((crc >> 8) & 0xff);
            return frame;
        }

        protected override bool IsValidCrc(byte[] frame, byte[] crcBytes)
        {
            var payload = new byte[frame.Length - Header - 2];
            Array.Copy(frame, Header, payload, 0, payload.Length);
            var crc = PayloadCrc(payload);
            return crcBytes[0] == (byte)(crc & 0xff) && crcBytes[1] == (byte)((crc >> 8) & 0xff);
        }

        protected override int GetFrameLength(byte[] bytes, int startPosition)
        {
            return (bytes[startPosition + 1] | bytes[startPosition + 2] << 8) + Header + 2;
        }

        protected override bool CanGetFrameLength(byte[] bytes, int startPosition)
        {
            return bytes.Length - startPosition >= Header;
        }

        protected override bool TryGetFirstStartDelimiterPosition(byte[] dataBytes, out int position)
        {
            position = Array.IndexOf(dataBytes, StartDelimiter);
            return position >= 0;
        }

        /// <summary>
        /// Crc16 works on whole 16-bit words, so an odd payload is padded with a zero byte.
        /// </summary>
        private static uint PayloadCrc(byte[] payload)
        {
            var words = new byte[payload.Length + payload.Length % 2];
            Array.Copy(payload, words, payload.Length);
            return Crc16.Xor(ref words);
        }
    }
}
