using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.Protocol.Protobuf;
using Google.Protobuf;

namespace Alrinia.Tests.ActuatorsRenlanix
{
    /// <summary>One direction of a serial line: Write hands bytes over, Read blocks until some arrive.</summary>
    internal sealed class LineStream : Stream
    {
        private readonly BlockingCollection<byte[]> _chunks = new BlockingCollection<byte[]>();
        private byte[] _current = Array.Empty<byte>();
        private int _pos;

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (_pos >= _current.Length)
            {
                if (!_chunks.TryTake(out _current, Timeout.Infinite)) return 0;
                _pos = 0;
            }
            int n = Math.Min(count, _current.Length - _pos);
            Array.Copy(_current, _pos, buffer, offset, n);
            _pos += n;
            return n;
        }

        public override void Write(byte[] buffer, int offset, int count) => _chunks.Add(buffer.Skip(offset).Take(count).ToArray());
        public void Close2() => _chunks.CompleteAdding();
        public override bool CanRead => true;
        public override bool CanWrite => true;
        public override bool CanSeek => false;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override void Flush() { }
        public override long Seek(long o, SeekOrigin s) => throw new NotSupportedException();
        public override void SetLength(long v) => throw new NotSupportedException();
    }

    /// <summary>
    /// A Renlanix V2 device of the tests' own: reads the host's frames (0xFE, length of payload - 2
    /// little-endian, payload, CRC-16 0xA001 reflected, low byte first), reads the telegram header
    /// (handle, 0x11, function class, function code) and the protobuf message, and answers block
    /// reads (class 0x0B, code 0x01) of its parameter table in packets of PacketSize objects, the
    /// last packet marked; also parameter writes, the real time clock and file reads (see their
    /// members). Silent when Mute is set.
    /// </summary>
    internal sealed class RenlanixStandInDevice
    {
        public readonly LineStream ToDevice = new LineStream();
        public readonly LineStream ToHost = new LineStream();
        public readonly SortedDictionary<uint, byte[]> Parameters = new SortedDictionary<uint, byte[]>();
        public int PacketSize { get; set; } = 2;
        public bool Mute { get; set; }
        public int BlockRequests;

        public void Start() => Task.Run(Loop);

        private void Loop()
        {
            var buf = new List<byte>();
            var chunk = new byte[256];
            int n;
            while ((n = ToDevice.Read(chunk, 0, chunk.Length)) > 0)
            {
                buf.AddRange(chunk.Take(n));
                while (buf.Count >= 5 && buf[0] == 0xFE)
                {
                    int len = (buf[1] | (buf[2] << 8)) + 2;
                    if (buf.Count < 3 + len + 2) break;
                    var payload = buf.Skip(3).Take(len).ToArray();
                    ushort crc = Crc(buf.Take(3 + len));
                    bool ok = buf[3 + len] == (byte)crc && buf[4 + len] == (byte)(crc >> 8);
                    buf.RemoveRange(0, 3 + len + 2);
                    if (ok) Answer(payload);
                }
            }
        }

        /// <summary>Real time clock: read (class 0x07, code 0x02) and set (0x07, 0x01).</summary>
        public System.DateTime Clock { get; set; } = new System.DateTime(2020, 1, 1);
        /// <summary>Parameters a write (class 0x08, code 0x02) is refused for, with REQ_DO_ERR_RIGHTS.</summary>
        public readonly HashSet<uint> ReadOnlyParameters = new HashSet<uint>();
        /// <summary>Files read with class 0x0C, code 0x04 (path with '/', no leading slash): a header packet, then data packets.</summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public int FilePacketSize { get; set; } = 4;
        public int FileReads;

        /// <summary>File checksum the device reports (class 0x0C, code 0x0C): a plain rotating sum.</summary>
        public static uint Checksum(byte[] data) => data.Aggregate(17u, (sum, b) => (sum << 5 | sum >> 27) ^ b);

        private void Answer(byte[] tel)
        {
            if (Mute || tel[1] != 0x11) return;
            var body = tel.Skip(4).ToArray();
            switch ((tel[2], tel[3]))
            {
                case (0x07, 0x01):
                    var set = PB_Message.Parser.ParseFrom(body).MiscMsg.Time;
                    Clock = new System.DateTime((int)set.Year, (int)set.Month, (int)set.MDay, (int)set.Hours, (int)set.Mins, (int)set.Secs);
                    Reply(tel, new PB_Message { Result = E_REQ_RESULT.ReqAccepted });
                    return;
                case (0x07, 0x02):
                    Reply(tel, new PB_Message
                    {
                        Result = E_REQ_RESULT.ReqAccepted,
                        MiscMsg = new Misc_Message { Time = new Alrinia.Common.Service.Renlanix.Protocol.Protobuf.DateTime { Secs = (uint)Clock.Second, Mins = (uint)Clock.Minute, Hours = (uint)Clock.Hour, MDay = (uint)Clock.Day, Month = (uint)Clock.Month, Year = (uint)Clock.Year } }
                    });
                    return;
                case (0x08, 0x02):
                    var write = PB_Message.Parser.ParseFrom(body).DoMsg;
                    if (ReadOnlyParameters.Contains(write.Id))
                    {
                        Reply(tel, new PB_Message { Result = E_REQ_RESULT.ReqDoErrRights });
                        return;
                    }
                    Parameters[write.Id] = write.Value.ToByteArray();
                    Reply(tel, new PB_Message { Result = E_REQ_RESULT.ReqAccepted, DoMsg = new DO_Message { Id = write.Id, Value = write.Value } });
                    return;
                case (0x0C, 0x04):
                    Interlocked.Increment(ref FileReads);
                    SendFile(tel, FTP_Message.Parser.ParseFrom(body).FilePath.Replace('\\', '/').TrimStart('/'));
                    return;
                case (0x0C, 0x0C):
                    var crcPath = FTP_Message.Parser.ParseFrom(body).FilePath.Replace('\\', '/').TrimStart('/');
                    Files.TryGetValue(crcPath, out var crcContent);
                    Reply(tel, new PB_Message { Result = E_REQ_RESULT.ReqAccepted, FtpMsg = new FTP_Message { FilePath = crcPath, Crc = Checksum(crcContent ?? Array.Empty<byte>()) } });
                    return;
                case (0x0B, 0x01):
                    break;
                default:
                    return;
            }
            Interlocked.Increment(ref BlockRequests);
            var request = PB_Message.Parser.ParseFrom(tel.Skip(4).ToArray());
            var wanted = request.BlkMsg.DoMsg.Count > 0
                ? request.BlkMsg.DoMsg.Select(x => x.Id).ToList()
                : Parameters.Keys.ToList();
            var packets = wanted.Select((id, i) => (id, i)).GroupBy(x => x.i / PacketSize).ToList();
            for (int p = 0; p < packets.Count; p++)
            {
                var blk = new Block_Message
                {
                    DoType = request.BlkMsg.DoType,
                    MaxDoCount = (uint)wanted.Count,
                    PacketIdx = (uint)p,
                    LastPacket = p == packets.Count - 1 ? 1u : 0u
                };
                foreach (var (id, _) in packets[p])
                    blk.DoMsg.Add(new DO_Message { Id = id, Value = ByteString.CopyFrom(Parameters[id]) });
                var reply = new PB_Message { Result = E_REQ_RESULT.ReqAccepted, BlkMsg = blk };
                var payload = new byte[] { tel[0], 0x22, 0x0B, 0x01 }.Concat(reply.ToByteArray()).ToArray();
                var frame = new List<byte> { 0xFE, (byte)(payload.Length - 2), (byte)((payload.Length - 2) >> 8) };
                frame.AddRange(payload);
                var crc = Crc(frame);
                frame.Add((byte)crc);
                frame.Add((byte)(crc >> 8));
                ToHost.Write(frame.ToArray(), 0, frame.Count);
            }
        }

        private void SendFile(byte[] tel, string path)
        {
            if (!Files.TryGetValue(path, out var content))
            {
                Reply(tel, new PB_Message { Result = E_REQ_RESULT.ReqAccepted, FtpMsg = new FTP_Message { FilePath = path, StatusCode = E_FTP_STATUSCODE.FtpStatuscodeEnotfound } });
                return;
            }
            var chunks = content.Select((b, i) => (b, i)).GroupBy(x => x.i / FilePacketSize).Select(g => g.Select(x => x.b).ToArray()).ToList();
            Reply(tel, new PB_Message
            {
                Result = E_REQ_RESULT.ReqAccepted,
                FtpMsg = new FTP_Message { FilePath = path, PacketIdx = 0, PacketCount = (uint)chunks.Count, PacketSize = (uint)FilePacketSize, FileInfo = new FileHeader { Name = path.Split('/').Last(), Size = (uint)content.Length } }
            });
            for (int i = 0; i < chunks.Count; i++)
                Reply(tel, new PB_Message { Result = E_REQ_RESULT.ReqAccepted, FtpMsg = new FTP_Message { PacketIdx = (uint)(i + 1), PacketCount = (uint)chunks.Count, Data = ByteString.CopyFrom(chunks[i]) } });
        }

        private void Reply(byte[] tel, PB_Message reply)
        {
            var payload = new byte[] { tel[0], 0x22, tel[2], tel[3] }.Concat(reply.ToByteArray()).ToArray();
            var frame = new List<byte> { 0xFE, (byte)(payload.Length - 2), (byte)((payload.Length - 2) >> 8) };
            frame.AddRange(payload);
            var crc = Crc(frame);
            frame.Add((byte)crc);
            frame.Add((byte)(crc >> 8));
            ToHost.Write(frame.ToArray(), 0, frame.Count);
        }

        private static ushort Crc(IEnumerable<byte> bytes)
        {
            ushort crc = 0xFFFF;
            foreach (var b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++) crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
