using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.FX.Logic.Devices.Imatic.FirmwareUpdate.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Xunit;

namespace Alrinia.Tests.ActuatorsFactory
{
    public class LpcUpdaterTests
    {
        [Fact]
        public async Task Update_WritesHexImageIntoFlashThroughIsp()
        {
            var payload = Enumerable.Range(0, 1500).Select(i => (byte)(i * 7 + 1)).ToArray();
            var file = WriteHex(payload);
            var isp = new IspDevice();
            var user = new User();
            var progress = new List<double>();

            var obs = new LpcUpdater(isp, user).Update(file);
            obs.Subscribe(p => progress.Add(p.Progress), _ => { });
            await obs.DefaultIfEmpty();

            Assert.Equal(2, user.Prompts);
            Assert.Equal(1.0, progress.Last());
            // Vector checksum: words 0..7 add up to 0, the rest is the file's data.
            Assert.Equal(0u, Enumerable.Range(0, 8).Aggregate(0u, (s, w) => s + BitConverter.ToUInt32(isp.Flash, w * 4)));
            Assert.Equal(payload.Skip(32), isp.Flash.Skip(32).Take(1500 - 32));
            Assert.Equal(0xFF, isp.Flash[1500]);
        }

        [Fact]
        public async Task Update_FailsWhenBootloaderRefusesErase()
        {
            var isp = new IspDevice { RefuseErase = true };
            var obs = new LpcUpdater(isp, new User()).Update(WriteHex(new byte[] { 1, 2, 3, 4 }));

            var e = await Assert.ThrowsAsync<InvalidOperationException>(async () => await obs);
            Assert.Contains("CODE_READ_PROTECTION_ENABLED", e.Message);
            Assert.All(isp.Flash.Take(64), b => Assert.Equal(0xAA, b));
        }

        private static string WriteHex(byte[] data)
        {
            var sb = new StringBuilder(":020000040000FA\n");
            for (var a = 0; a < data.Length; a += 16)
            {
                var n = Math.Min(16, data.Length - a);
                var sum = n + (a >> 8) + (a & 0xFF);
                sb.Append($":{n:X2}{a:X4}00");
                for (var i = 0; i < n; i++) { sb.Append($"{data[a + i]:X2}"); sum += data[a + i]; }
                sb.Append($"{(-sum) & 0xFF:X2}\n");
            }
            sb.Append(":00000001FF\n");
            var file = Path.GetTempFileName();
            File.WriteAllText(file, sb.ToString());
            return file;
        }

        private sealed class User : IFirmwareUpdateUserAction
        {
            public int Prompts;
            public Task<bool> PromptUserAsync(string message) { Prompts++; return Task.FromResult(true); }
        }

        /// <summary>
        /// LPC ROM ISP of the test's own (LPC17xx sectors): autobaud, echo until "A 0", unlock,
        /// prepare before erase/copy, UU-encoded W data with a checksum per 20 lines.
        /// </summary>
        private sealed class IspDevice : IDeviceConnection
        {
            public readonly byte[] Flash = Enumerable.Repeat((byte)0xAA, 0x80000).ToArray();
            public bool RefuseErase;
            private readonly Dictionary<uint, byte> _ram = new Dictionary<uint, byte>();
            private readonly Channel<byte[]> _replies = Channel.CreateUnbounded<byte[]>();
            private readonly StringBuilder _line = new StringBuilder();
            private bool _synced, _echo = true, _unlocked;
            private readonly HashSet<int> _prepared = new HashSet<int>();
            private uint _wAddr; private int _wLeft, _wLines; private long _wSum;

            public IspDevice() { InputStream = new ReplyStream(_replies.Reader); OutputStream = new HostStream(this); }
            public Stream InputStream { get; }
            public Stream OutputStream { get; }
            public DeviceConnectionInfo DeviceConnectionInfo => null;
            public IObservable<bool> IsConnectedStream => Observable.Return(true);
            public bool IsConnected => true;
            public void Close() { }
            public void Dispose() { }

            private void Reply(string s) => _replies.Writer.TryWrite(Encoding.ASCII.GetBytes(s + "\r\n"));
            private static int Sector(uint a) => a < 0x10000 ? (int)(a / 0x1000) : 16 + (int)((a - 0x10000) / 0x8000);

            private void Receive(byte b)
            {
                if (!_synced) { if (b == '?') { _synced = true; Reply("Synchronized"); } return; }
                if (b != '\n') { if (b != '\r') _line.Append((char)b); return; }
                var line = _line.ToString(); _line.Clear();
                if (_echo) Reply(line);
                if (_wLeft > 0 || _wLines > 0) { Data(line); return; }
                var p = line.Split(' ');
                switch (p[0])
                {
                    case "Synchronized": Reply("OK"); break;
                    case "A": _echo = p[1] != "0"; Reply("0"); break;
                    case "U": _unlocked = p[1] == "23130"; Reply(_unlocked ? "0" : "16"); break;
                    case "P":
                        for (var s = int.Parse(p[1]); s <= int.Parse(p[2]); s++) _prepared.Add(s);
                        Reply("0"); break;
                    case "E":
                        if (RefuseErase) { Reply("19"); break; }
                        if (!_unlocked) { Reply("15"); break; }
                        for (var s = int.Parse(p[1]); s <= int.Parse(p[2]); s++)
                        {
                            if (!_prepared.Remove(s)) { Reply("9"); return; }
                            var start = s < 16 ? s * 0x1000 : 0x10000 + (s - 16) * 0x8000;
                            Array.Fill(Flash, (byte)0xFF, start, s < 16 ? 0x1000 : 0x8000);
                        }
                        Reply("0"); break;
                    case "W": _wAddr = uint.Parse(p[1]); _wLeft = int.Parse(p[2]); _wLines = 0; _wSum = 0; Reply("0"); break;
                    case "C":
                        uint dst = uint.Parse(p[1]), src = uint.Parse(p[2]); var n = int.Parse(p[3]);
                        if (!_unlocked) { Reply("15"); break; }
                        if (!_prepared.Remove(Sector(dst))) { Reply("9"); break; }
                        for (var i = 0; i < n; i++) Flash[dst + i] &= _ram[(uint)(src + i)];
                        Reply("0"); break;
                    default:
                        if (line.All(char.IsDigit)) Reply("OK"); else Reply("1");
                        break;
                }
            }

            private void Data(string line)
            {
                if (_wLines == 20 || _wLeft == 0)
                {
                    Reply(long.Parse(line) == _wSum ? "OK" : "RESEND");
                    _wLines = 0; _wSum = 0;
                    return;
                }
                int Dec(char c) => (c - 0x20) & 0x3F;
                var count = Dec(line[0]);
                for (int i = 0, k = 1; i < count; k += 4)
                {
                    var v = Dec(line[k]) << 18 | Dec(line[k + 1]) << 12 | Dec(line[k + 2]) << 6 | Dec(line[k + 3]);
                    for (var j = 16; j >= 0 && i < count; j -= 8, i++)
                    {
                        var b = (byte)(v >> j);
                        _ram[_wAddr++] = b; _wSum += b;
                    }
                }
                _wLeft -= count; _wLines++;
            }

            private sealed class HostStream : Stream
            {
                private readonly IspDevice _d;
                public HostStream(IspDevice d) => _d = d;
                public override void Write(byte[] buffer, int offset, int count) { for (var i = 0; i < count; i++) _d.Receive(buffer[offset + i]); }
                public override void Flush() { }
                public override bool CanRead => false; public override bool CanSeek => false; public override bool CanWrite => true;
                public override long Length => 0; public override long Position { get; set; }
                public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
                public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
                public override void SetLength(long value) => throw new NotSupportedException();
            }

            private sealed class ReplyStream : Stream
            {
                private readonly ChannelReader<byte[]> _r; private byte[] _rest = Array.Empty<byte>();
                public ReplyStream(ChannelReader<byte[]> r) => _r = r;
                public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken ct)
                {
                    if (_rest.Length == 0) _rest = await _r.ReadAsync(ct);
                    var n = Math.Min(count, _rest.Length);
                    Array.Copy(_rest, 0, buffer, offset, n); _rest = _rest.Skip(n).ToArray();
                    return n;
                }
                public override int Read(byte[] buffer, int offset, int count) => ReadAsync(buffer, offset, count, default).GetAwaiter().GetResult();
                public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
                public override void Flush() { }
                public override bool CanRead => true; public override bool CanSeek => false; public override bool CanWrite => false;
                public override long Length => 0; public override long Position { get; set; }
                public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
                public override void SetLength(long value) => throw new NotSupportedException();
            }
        }
    }
}
