using System;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FrameManager
{
    /// <summary>
    /// General purpose frame: start delimiter 0xA5, payload length as 16-bit little endian,
    /// payload, then CRC-16/CCITT (polynomial 0x1021, start 0xFFFF) over delimiter, length and
    /// payload, low byte first. Frames with a wrong CRC are skipped by resynchronising on the
    /// next delimiter.
    /// </summary>
    public class GenericFrameManager : FrameManagerBase
    {
        public const byte StartDelimiter = 0xA5;

        protected override int CRCSize => 2;

        protected override uint FrameMinLength => 5;

        protected override uint HeaderSize => 3;

        public override byte[] Pack(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            if (data.Length > ushort.MaxValue)
            {
                throw new ArgumentException("data too long for one frame", nameof(data));
            }

            var frame = new byte[data.Length + HeaderSize + CRCSize];
            frame[0] = StartDelimiter;
            frame[1] = (byte)data.Length;
            frame[2] = (byte)(data.Length >> 8);
            Array.Copy(data, 0, frame, (int)HeaderSize, data.Length);
            ushort crc = Crc16(frame, frame.Length - CRCSize);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }

        protected override bool IsValidCrc(byte[] frame, byte[] crcBytes)
        {
            ushort crc = Crc16(frame, frame.Length - CRCSize);
            return crcBytes[0] == (byte)crc && crcBytes[1] == (byte)(crc >> 8);
        }

        protected override int GetFrameLength(byte[] bytes, int startPosition)
        {
            int payload = bytes[startPosition + 1] | (bytes[startPosition + 2] << 8);
            return payload + (int)HeaderSize + CRCSize;
        }

        protected override bool CanGetFrameLength(byte[] bytes, int startPosition)
        {
            return bytes.Length - startPosition >= HeaderSize;
        }

        protected override bool TryGetFirstStartDelimiterPosition(byte[] dataBytes, out int position)
        {
            position = Array.IndexOf(dataBytes, StartDelimiter);
            return position >= 0;
        }

        /// <summary>
        /// CRC-16/CCITT-FALSE over the first length bytes.
        /// </summary>
        public static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }

            return crc;
        }
    }
}
