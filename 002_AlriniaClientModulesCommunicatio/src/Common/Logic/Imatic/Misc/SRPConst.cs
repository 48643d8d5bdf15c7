using System;
using System.IO;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Misc
{
    /// <summary>
    /// Payloads of the serial routing protocol (SRP) spoken with boards behind the base plate.
    /// Multi-byte fields go little-endian, packed without padding.
    /// </summary>
    public static class SRPConst
    {
        /// <summary>
        /// Start of a firmware download (message 0x60): target board, chunk size the data messages
        /// will use, total image size and download type.
        /// </summary>
        public struct srp_req_fwdl_start_s
        {
            public byte hw_tid_dest;
            public ushort chunk_size;
            public uint file_size;
            public byte fw_dl_type;
        }

        /// <summary>
        /// 8 bytes: hw_tid_dest, chunk_size (2), file_size (4), fw_dl_type.
        /// </summary>
        public static byte[] getBytes(srp_req_fwdl_start_s payload)
        {
            using var stream = new MemoryStream();
            using var writer = new BinaryWriter(stream);
            writer.Write(payload.hw_tid_dest);
            writer.Write(payload.chunk_size);
            writer.Write(payload.file_size);
            writer.Write(payload.fw_dl_type);
            writer.Flush();
            return stream.ToArray();
        }
    }
}
