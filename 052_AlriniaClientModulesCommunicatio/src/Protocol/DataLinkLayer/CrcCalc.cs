using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils
{
    /// <summary>
    /// 16-bit checksum of Renlanix frames (CRC-16, reflected polynomial 0xA001, start 0xFFFF, as
    /// on the serial/Modbus link). Callers append it low byte first (BitConverter order).
    /// Lives in 052 with the frame manager; 011 and 049 see it through their references.
    /// </summary>
    public static class CrcCalc
    {
        /// <summary>
        /// CRC over the first <paramref name="length"/> bytes of <paramref name="data"/>.
        /// </summary>
        public static ushort Calculate(byte[] data, int length)
        {
            return ModbusCommunicationManager.Crc16(data, length);
        }

        /// <summary>
        /// CRC over all bytes of <paramref name="data"/>.
        /// </summary>
        public static ushort Calculate(byte[] data)
        {
            return Calculate(data, data.Length);
        }
    
        /// <summary>
        /// True when the last two bytes of <paramref name="frame"/> (low byte first) are the CRC of
        /// the bytes before them. Frames shorter than 3 bytes are never valid.
        /// </summary>
        public static bool Check(byte[] frame)
        {
            if (frame == null || frame.Length < 3)
            {
                return false;
            }

            var crc = Calculate(frame, frame.Length - 2);
            return frame[frame.Length - 2] == (byte)(crc & 0xff) && frame[frame.Length - 1] == (byte)(crc >> 8);
        }
    }
}
