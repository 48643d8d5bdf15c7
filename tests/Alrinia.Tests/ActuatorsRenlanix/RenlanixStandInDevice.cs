using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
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
    /// last packet marked; also single parameter reads and writes, monitoring and simulation
    /// switches, the real time clock and file reads and writes (see their members). Frames with the short header (0x01 0x00, one length byte) are read as well.
    /// Silent when Mute is set.
    /// </summary>
    internal sealed class RenlanixStandInDevice
    {
        public readonly LineStream ToDevice = new LineStream();
        public readonly LineStream ToHost = new LineStream();
        public readonly SortedDictionary<uint, byte[]> Parameters = new SortedDictionary<uint, byte[]>();
        public int PacketSize { get; set; } = 2;
        public bool Mute { get; set; }
        public int BlockRequests;
        /// <summary>Single parameter reads (class 0x08, code 0x01) answered.</summary>
        public int SingleReads;

        public void Start() => new Thread(Loop) { IsBackground = true }.Start();

        private void Loop()
        {
            var buf = new List<byte>();
            var chunk = new byte[256];
            int n;
            while ((n = ToDevice.Read(chunk, 0, chunk.Length)) > 0)
            {
                buf.AddRange(chunk.Take(n));
                while (buf.Count >= 5 && (buf[0] == 0xFE || buf[0] == 0x01))
                {
                    int len = (buf[0] == 0xFE ? buf[1] | (buf[2] << 8) : buf[2]) + 2;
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
        /// <summary>Data packet (1-based) that a file read sends twice in a row; 0 for none.</summary>
        public int RepeatedFilePacket { get; set; }
        public int FileReads;

        /// <summary>Data objects whose monitoring is on (class 0x08-0x0A, code 0x0A on, 0x0B off).</summary>
        public readonly HashSet<uint> Monitored = new HashSet<uint>();
        /// <summary>Function classes (0x08-0x0A) whose global simulation is on (code 0x08 on, 0x09 off).</summary>
        public readonly HashSet<byte> GlobalSimulation = new HashSet<byte>();
        /// <summary>Data objects in local simulation (code 0x06 on, 0x0F off), and the value and status simulated (code 0x07).</summary>
        public readonly HashSet<uint> LocalSimulation = new HashSet<uint>();
        public readonly Dictionary<uint, (byte[] Value, DO_Status Status)> SimulatedValues = new Dictionary<uint, (byte[], DO_Status)>();
        // File being written: header (0x0C, 0x01), then data packets (0x0C, 0x02); the last one stores it in Files and is confirmed.
        private string _writePath;
        private uint _writeCount;
        private readonly List<byte> _writeData = new List<byte>();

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
                case (0x08, 0x01):
                    Interlocked.Increment(ref SingleReads);
                    var readId = PB_Message.Parser.ParseFrom(body).DoMsg.Id;
                    Reply(tel, Parameters.TryGetValue(readId, out var readValue)
                        ? new PB_Message { Result = E_REQ_RESULT.ReqAccepted, DoMsg = new DO_Message { Id = readId, Value = ByteString.CopyFrom(readValue) } }
                        : new PB_Message { Result = E_REQ_RESULT.ReqDoErrUndef });
                    return;
                case ( >= 0x08 and <= 0x0A, 0x08 or 0x09):
                    if (tel[3] == 0x08) GlobalSimulation.Add(tel[2]); else GlobalSimulation.Remove(tel[2]);
                    Reply(tel, new PB_Message { Result = E_REQ_RESULT.ReqAccepted });
                    return;
                case ( >= 0x08 and <= 0x0A, 0x06 or 0x07 or 0x0A or 0x0B or 0x0F):
                    var doMsg = PB_Message.Parser.ParseFrom(body).DoMsg;
                    switch (tel[3])
                    {
                        case 0x06: LocalSimulation.Add(doMsg.Id); break;
                        case 0x0F: LocalSimulation.Remove(doMsg.Id); break;
                        case 0x07: SimulatedValues[doMsg.Id] = (doMsg.Value.ToByteArray(), doMsg.Status); break;
                        case 0x0A: Monitored.Add(doMsg.Id); break;
                        default: Monitored.Remove(doMsg.Id); break;
                    }
                    Reply(tel, new PB_Message { Result = E_REQ_RESULT.ReqAccepted, DoMsg = new DO_Message { Id = doMsg.Id } });
                    return;
                case (0x0C, 0x01):
                    var header = FTP_Message.Parser.ParseFrom(body);
                    (_writePath, _writeCount) = (header.FilePath.Replace('\\', '/').TrimStart('/'), header.PacketCount);
                    _writeData.Clear();
                    return;
                case (0x0C, 0x02):
                    var packet = FTP_Message.Parser.ParseFrom(body);
                    _writeData.AddRange(packet.Data);
                    if (packet.PacketIdx < _writeCount) return;
                    Files[_writePath] = _writeData.ToArray();
                    Reply(tel, new PB_Message { Result = E_REQ_RESULT.ReqAccepted, FtpMsg = new FTP_Message { StatusCode = E_FTP_STATUSCODE.FtpStatuscodeOk } });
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
                for (int n = i + 1 == RepeatedFilePacket ? 2 : 1; n > 0; n--)
                    Reply(tel, new PB_Message { Result = E_REQ_RESULT.ReqAccepted, FtpMsg = new FTP_Message { PacketIdx = (uint)(i + 1), PacketCount = (uint)chunks.Count, Data = ByteString.CopyFrom(chunks[i]) } });
        }

        /// <summary>Sends a monitored parameter's new value on its own: handle 0, type 0x55, class 0x08, code 0x0C.</summary>
        public void SendMonitoredValue(uint id, byte[] value) =>
            Reply(new byte[] { 0, 0x11, 0x08, 0x0C }, new PB_Message { Result = E_REQ_RESULT.ReqAccepted, DoMsg = new DO_Message { Id = id, Value = ByteString.CopyFrom(value) } }, 0x55);

        private void Reply(byte[] tel, PB_Message reply, byte type = 0x22)
        {
            var payload = new byte[] { tel[0], type, tel[2], tel[3] }.Concat(reply.ToByteArray()).ToArray();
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
