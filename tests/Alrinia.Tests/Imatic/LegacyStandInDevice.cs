using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Alrinia.Tests.Imatic
{
    /// <summary>
    /// A plain legacy Imatic device for the tests: it reads each request written to HostOut and
    /// answers on HostIn by the legacy rules ('*' ping, 'R' data object read, 't' menu node read),
    /// with its own checksums.
    /// </summary>
    internal sealed class LegacyStandInDevice
    {
        private readonly BlockingCollection<byte> _toHost = new BlockingCollection<byte>();

        public LegacyStandInDevice()
        {
            HostIn = new DeviceReadStream(_toHost);
            HostOut = new DeviceWriteStream(OnRequest);
        }

        public Stream HostIn { get; }
        public Stream HostOut { get; }

        public byte OperatorMode { get; set; } = 2;   // binary
        public byte DeviceType { get; set; } = 0x04;  // IMC02
        public Dictionary<(byte, byte, byte), byte[]> DataObjects { get; } = new Dictionary<(byte, byte, byte), byte[]>();
        public HashSet<(byte, byte, byte)> Protected { get; } = new HashSet<(byte, byte, byte)>();
        public bool CorruptMenuCrc { get; set; }
        public bool TruncateReplies { get; set; }

        private void OnRequest(byte[] req)
        {
            byte[] reply;
            switch ((char)req[0])
            {
                case '*':
                    reply = WithXor(new byte[] { 0x5A, OperatorMode, DeviceType });
                    break;
                case 'R':
                    if (Xor(req, 0, 4) != req[4]) { reply = new byte[] { 0xE4 }; break; }
                    var key = (req[1], req[2], req[3]);
                    if (Protected.Contains(key)) { reply = new byte[] { 0xE6 }; break; }
                    if (!DataObjects.TryGetValue(key, out var value)) { reply = new byte[] { 0xE2 }; break; }
                    var head = new byte[] { 0x5A, req[1], req[2], req[3], 0x00, (byte)value.Length };
                    reply = WithXor(head.Concat(value).ToArray());
                    break;
                case 't':
                    var payload = new byte[108];
                    payload[1] = 50;
                    for (var i = 2; i < payload.Length; i++) payload[i] = (byte)(i * 7);
                    var crc = WordCrc(payload);
                    if (CorruptMenuCrc) crc ^= 0x0100;
                    reply = new byte[] { 0x5A }.Concat(payload).Concat(new[] { (byte)(crc & 0xff), (byte)(crc >> 8) }).ToArray();
                    break;
                default:
                    return;
            }

            if (TruncateReplies && reply.Length > 2)
                reply = reply.Take(reply.Length / 2).ToArray();
            foreach (var b in reply) _toHost.Add(b);
        }

        private static byte Xor(byte[] d, int ofs, int len)
        {
            byte x = 0;
            for (var i = ofs; i < ofs + len; i++) x ^= d[i];
            return x;
        }

        private static byte[] WithXor(byte[] d) => d.Concat(new[] { Xor(d, 0, d.Length) }).ToArray();

        /// <summary>
        /// The device's 16-bit word checksum: per little-endian word, 16 rounds of
        /// k = (crc&gt;&gt;1)+(crc&gt;&gt;14)+(crc&gt;&gt;15)+word+1; crc = ((crc&lt;&lt;1)|(k&amp;1)) &amp; 0xFFFF; word &gt;&gt;= 1.
        /// </summary>
        internal static ushort WordCrc(byte[] d)
        {
            uint crc = 0;
            for (var i = 0; i + 1 < d.Length; i += 2)
            {
                uint w = (uint)(d[i] | d[i + 1] << 8);
                for (var r = 0; r < 16; r++)
                {
                    var k = (crc >> 1) + (crc >> 14) + (crc >> 15) + w + 1;
                    crc = ((crc << 1) | (k & 1)) & 0xFFFF;
                    w >>= 1;
                }
            }
            return (ushort)crc;
        }

        private sealed class DeviceReadStream : Stream
        {
            private readonly BlockingCollection<byte> _src;
            public DeviceReadStream(BlockingCollection<byte> src) { _src = src; }
            public override int Read(byte[] buffer, int offset, int count)
            {
                if (!_src.TryTake(out var first, 50)) return 0;
                buffer[offset] = first;
                var n = 1;
                while (n < count && _src.TryTake(out var b)) buffer[offset + n++] = b;
                return n;
            }
            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => 0; set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long o, SeekOrigin s) => throw new NotSupportedException();
            public override void SetLength(long v) => throw new NotSupportedException();
            public override void Write(byte[] b, int o, int c) => throw new NotSupportedException();
        }

        private sealed class DeviceWriteStream : Stream
        {
            private readonly Action<byte[]> _onRequest;
            public DeviceWriteStream(Action<byte[]> onRequest) { _onRequest = onRequest; }
            public override void Write(byte[] buffer, int offset, int count) => _onRequest(buffer.Skip(offset).Take(count).ToArray());
            public override bool CanRead => false;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => 0; set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override int Read(byte[] b, int o, int c) => throw new NotSupportedException();
            public override long Seek(long o, SeekOrigin s) => throw new NotSupportedException();
            public override void SetLength(long v) => throw new NotSupportedException();
        }
    }
}
