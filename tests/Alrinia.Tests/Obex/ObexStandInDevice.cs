using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Alrinia.Tests.Obex
{
    /// <summary>
    /// A plain OBEX-FTP server of the tests' own: parses each request packet by the OBEX rules
    /// (opcode, 2-byte big-endian packet length, headers typed by the two high bits of their id)
    /// and answers as a folder-browsing server with an in-memory file store.
    /// </summary>
    internal sealed class ObexStandInDevice
    {
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        public readonly List<byte> Opcodes = new List<byte>();
        public byte? PutFinalAnswer { get; set; }
        private readonly List<byte> _putBody = new List<byte>();
        private string _putName;
        private byte[] _getPending;
        private const ushort MaxPacket = 0x0100;

        public readonly List<string> Errors = new List<string>();

        public Task<byte[]> Handle(byte[] req)
        {
            try
            {
                return HandleCore(req);
            }
            catch (Exception e)
            {
                Errors.Add(BitConverter.ToString(req) + ": " + e.Message);
                throw;
            }
        }

        private Task<byte[]> HandleCore(byte[] req)
        {
            if (req.Length < 3 || ((req[1] << 8) | req[2]) != req.Length)
                throw new InvalidOperationException("OBEX packet length field does not match the packet");
            byte op = req[0];
            Opcodes.Add(op);
            switch (op)
            {
                case 0x80: // Connect: version, flags, max packet length, then headers
                    Parse(req, 7);
                    return Answer(0xA0, new byte[] { 0x10, 0x00, MaxPacket >> 8, MaxPacket & 0xFF }, Header4(0xCB, 1));
                case 0x81:
                    return Answer(0xA0);
                case 0x85: // SetPath: flags, constants, then headers
                    Parse(req, 5);
                    return Answer(0xA0);
                case 0x02:
                case 0x82:
                    foreach (var h in Parse(req, 3))
                    {
                        if (h.Id == 0x01) _putName = h.Text;
                        if (h.Id == 0x48 || h.Id == 0x49) _putBody.AddRange(h.Bytes);
                    }
                    if (op == 0x02) return Answer(0x90);
                    if (PutFinalAnswer.HasValue) return Answer(PutFinalAnswer.Value);
                    Files[_putName] = _putBody.ToArray();
                    _putBody.Clear();
                    return Answer(0xA0);
                case 0x03:
                case 0x83:
                    if (_getPending == null)
                    {
                        var hs = Parse(req, 3);
                        var type = hs.FirstOrDefault(h => h.Id == 0x42);
                        _getPending = type != null && type.Ascii.StartsWith("x-obex/folder-listing")
                            ? Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><folder-listing version=\"1.0\">"
                                + string.Concat(Files.Select(f => $"<file name=\"{f.Key}\" size=\"{f.Value.Length}\"/>"))
                                + "</folder-listing>")
                            : Files[hs.First(h => h.Id == 0x01).Text];
                    }
                    int chunk = Math.Min(_getPending.Length, MaxPacket - 3 - 3);
                    var part = _getPending.Take(chunk).ToArray();
                    _getPending = _getPending.Skip(chunk).ToArray();
                    if (_getPending.Length > 0) return Answer(0x90, null, HeaderBytes(0x48, part));
                    _getPending = null;
                    return Answer(0xA0, null, HeaderBytes(0x49, part));
                default:
                    return Answer(0xD1); // Not implemented, final bit set
            }
        }

        internal sealed class Hdr
        {
            public byte Id;
            public byte[] Bytes;
            public string Text => Encoding.BigEndianUnicode.GetString(Bytes).TrimEnd('\0');
            public string Ascii => Encoding.ASCII.GetString(Bytes).TrimEnd('\0');
        }

        /// <summary>
        /// Headers: id bits 7-6 = 00 unicode text / 01 byte sequence (2-byte length incl. id and
        /// length), 10 one byte, 11 four bytes. Every header must end exactly at the packet end.
        /// </summary>
        internal static List<Hdr> Parse(byte[] p, int pos)
        {
            var list = new List<Hdr>();
            while (pos < p.Length)
            {
                byte id = p[pos];
                int len;
                switch (id >> 6)
                {
                    case 0:
                    case 1:
                        len = (p[pos + 1] << 8) | p[pos + 2];
                        if (len < 3) throw new InvalidOperationException($"header 0x{id:X2} length {len}");
                        list.Add(new Hdr { Id = id, Bytes = p.Skip(pos + 3).Take(len - 3).ToArray() });
                        break;
                    case 2:
                        len = 2;
                        list.Add(new Hdr { Id = id, Bytes = new[] { p[pos + 1] } });
                        break;
                    default:
                        len = 5;
                        list.Add(new Hdr { Id = id, Bytes = p.Skip(pos + 1).Take(4).ToArray() });
                        break;
                }
                pos += len;
                if (pos > p.Length) throw new InvalidOperationException($"header 0x{id:X2} runs past the packet end");
            }
            return list;
        }

        private static byte[] Header4(byte id, uint v) => new[] { id, (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        private static byte[] HeaderBytes(byte id, byte[] data)
        {
            int len = data.Length + 3;
            return new[] { id, (byte)(len >> 8), (byte)len }.Concat(data).ToArray();
        }

        private static Task<byte[]> Answer(byte code, byte[] fixedPart = null, byte[] headers = null)
        {
            var body = (fixedPart ?? new byte[0]).Concat(headers ?? new byte[0]).ToArray();
            int len = body.Length + 3;
            return Task.FromResult(new[] { code, (byte)(len >> 8), (byte)len }.Concat(body).ToArray());
        }
    }
}
