/*
 * Builds a compact firmware image from a binary file. It copies the part of the file from 0x8000
 * to the end and drops the trailing 0xFF fill and the final two checksum bytes. A 16-byte header
 * goes in front, holding a marker code, the original file length, the start offset and that
 * checksum.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    using System;
    using System.IO;

    public static class CompressBin
    {
        /// <summary>
        /// Written field by field in declaration order, 4+4+4+2+2 = 16 bytes, each through
        /// BitConverter and so in machine byte order.
        /// </summary>
        struct ImageHeader
        {
            public uint Code;
            public uint Size;
            public uint Offset;
            public ushort Chks;
            public ushort Dummy;
        };


        private const int APPOFFSET = 0x8000;
        private const int MIN_FILE_SIZE = 0x20000;

        public static bool RemoveFF(FileStream inFile, int MaxFileSize, out MemoryStream outMem)
        {
            if (MaxFileSize == 0)
            { throw new InvalidOperationException("MaxFileSize must be greater than zero!"); }

            outMem = null;
            if (inFile == null) return false;

            // Prefilled with 0xFF so the trailing scan treats unread space as fill; it must hold
            // at least the file length minus 0x8000 bytes.
            var p = new byte[MaxFileSize];
            for (var idx = 0; idx < p.Length; idx++)
            {
                p[idx] = 255;
            }

            uint offset = APPOFFSET;
            inFile.Seek(0, SeekOrigin.Begin);
            var p_idx = (int)inFile.Length;

            // Files shorter than 0x20000 bytes are rejected before anything is read, leaving
            // outMem null.
            if (p_idx < MIN_FILE_SIZE) return false;

            var chks = new byte[2];
            inFile.Seek(p_idx - 2, SeekOrigin.Begin);
            if (inFile.Read(chks, 0, 2) != 2) return false;
            var img = new ImageHeader
            {
                Chks = BitConverter.ToUInt16(chks, 0),
                Code = 0xAAAA5555,
                Size = (uint)p_idx,
                Offset = offset,
                Dummy = 0
            };
            p_idx -= (int)offset;

            inFile.Seek(offset, SeekOrigin.Begin);
            if (inFile.Read(p, 0, p_idx) != p_idx) return false;

            // Scanning starts three back from the copied length so the last two bytes, already
            // stored as the header checksum, are excluded. Example: a 0x20000-byte file copies
            // 0x18000 bytes and scanning starts at 0x17FFD; if 0x0FFFF is the last non-0xFF byte,
            // 0x10000 bytes are kept. An all-0xFF body still keeps one byte.
            p_idx--;
            p_idx--;
            p_idx--;
            while (p_idx > 0 && p[p_idx] == 0xFF)
            {
                p_idx--;
            }
            p_idx++;

            outMem = new MemoryStream();
            outMem.Seek(0, SeekOrigin.Begin);

            var temp = BitConverter.GetBytes(img.Code);
            outMem.Write(temp, 0, temp.Length);
            temp = BitConverter.GetBytes(img.Size);
            outMem.Write(temp, 0, temp.Length);
            temp = BitConverter.GetBytes(img.Offset);
            outMem.Write(temp, 0, temp.Length);
            temp = BitConverter.GetBytes(img.Chks);
            outMem.Write(temp, 0, temp.Length);
            temp = BitConverter.GetBytes(img.Dummy);
            outMem.Write(temp, 0, temp.Length);
            // MemoryStream.Write advances the position, so the stream is left at its end and
            // readers must seek back to 0.
            outMem.Write(p, 0, p_idx);

            return true;
        }
    }
}
