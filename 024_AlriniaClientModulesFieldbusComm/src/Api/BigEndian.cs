using System.IO;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api
{
    /// <summary>Network byte order helpers for PROFINET frames.</summary>
    internal static class BigEndian
    {
        public static void WriteUInt16(Stream s, ushort v)
        {
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }

        public static void WriteUInt32(Stream s, uint v)
        {
            WriteUInt16(s, (ushort)(v >> 16));
            WriteUInt16(s, (ushort)v);
        }

        public static int ReadByte(Stream s)
        {
            var b = s.ReadByte();
            if (b < 0)
            {
                throw new EndOfStreamException();
            }
            return b;
        }

        public static ushort ReadUInt16(Stream s)
        {
            return (ushort)((ReadByte(s) << 8) | ReadByte(s));
        }

        public static uint ReadUInt32(Stream s)
        {
            return ((uint)ReadUInt16(s) << 16) | ReadUInt16(s);
        }

        public static ushort GetUInt16(byte[] b, int offset)
        {
            return (ushort)((b[offset] << 8) | b[offset + 1]);
        }

        public static uint GetUInt32(byte[] b, int offset)
        {
            return ((uint)GetUInt16(b, offset) << 16) | GetUInt16(b, offset + 2);
        }
    }
}
