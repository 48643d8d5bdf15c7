using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Alrinia.Tests.ActuatorsImatic
{
    /// <summary>
    /// A plain legacy Imatic plate with application and bootloader: it answers each request
    /// written to HostOut on HostIn by the legacy rules ('*' ping with mode and type, ESC leaves
    /// binary mode, "Eb\r" enters it, "BootMode\r" starts the bootloader, "B\r" its binary mode,
    /// Intel-HEX lines acknowledged 0x67 / end of file 0x27, 'J' burn answered 'G', '9' starts the
    /// application). Every received hex line is kept in Flash.
    /// </summary>
    internal sealed class BootloaderStandInDevice
    {
        private readonly BlockingCollection<byte> _toHost = new BlockingCollection<byte>();

        public BootloaderStandInDevice()
        {
            HostIn = new ReadSide(_toHost);
            HostOut = new WriteSide(OnRequest);
        }

        public Stream HostIn { get; }
        public Stream HostOut { get; }

        public byte Mode { get; private set; } = 2;      // 1 operator, 2 binary, 3 bootloader
        public byte DeviceType { get; set; } = 0x04;     // IMC02
        public List<byte[]> Flash { get; } = new List<byte[]>();
        public bool Burned { get; private set; }
        public bool ApplicationStarted { get; private set; }

        /// <summary>
        /// Index of the hex line the device refuses with a checksum error (0x8F), -1 for none.
        /// </summary>
        public int RefuseLine { get; set; } = -1;

        private void OnRequest(byte[] req)
        {
            var text = Encoding.ASCII.GetString(req);
            if (req[0] == 0x2A)
            {
                var r = new byte[] { 0x5A, Mode, DeviceType };
                Send(r.Concat(new[] { (byte)(r[0] ^ r[1] ^ r[2]) }).ToArray());
            }
            else if (req[0] == 0x1B)
            {
                if (Mode == 2) Mode = 1;
            }
            else if (text == "Eb\r")
            {
                Mode = 2;
            }
            else if (text == "BootMode\r")
            {
                Mode = 3;
                Send(Encoding.ASCII.GetBytes("Bootloader 2.1 Version "));
            }
            else if (text == "B\r" && Mode == 3)
            {
                Send(new byte[] { 0x77 });
            }
            else if (req[0] == 0x3A && Mode == 3)
            {
                if (Flash.Count == RefuseLine) { Send(new byte[] { 0x8F }); return; }
                Flash.Add(req);
                Send(req[4] == 0x01 ? new byte[] { 0x67, 0x27 } : new byte[] { 0x67 });
            }
            else if (req[0] == 0x4A && Mode == 3)
            {
                Burned = true;
                Send(new byte[] { 0x47 });
            }
            else if (req[0] == 0x39)
            {
                Mode = 1;
                ApplicationStarted = true;
                Send(new byte[] { 0x39 });
            }
        }

        private void Send(byte[] reply)
        {
            foreach (var b in reply) _toHost.Add(b);
        }

        private sealed class ReadSide : Stream
        {
            private readonly BlockingCollection<byte> _src;
            public ReadSide(BlockingCollection<byte> src) { _src = src; }
            // Waits briefly and then returns 0, so a disposed manager's read thread can stop.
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

        private sealed class WriteSide : Stream
        {
            private readonly Action<byte[]> _onRequest;
            public WriteSide(Action<byte[]> onRequest) { _onRequest = onRequest; }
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
