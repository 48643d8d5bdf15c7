using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ProfinetIO;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.RPC;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api
{
    /// <summary>
    /// PNIO connection management and record data over DCE/RPC (connectionless, UDP port 34964,
    /// big endian data representation). Answers go to the device by its activity UUID; requests of
    /// the device (ApplicationReady) are kept until RespDone answers them.
    /// </summary>
    public class PnetUdpTransport
    {
        public const int RpcPort = 34964;

        public enum Controls
        {
            ParameterEnd,
            RespDone,
        }

        private const byte PtypeRequest = 0;
        private const byte PtypeResponse = 2;
        private const byte PtypeFault = 3;
        private const byte PtypeReject = 6;
        private const int RpcHeaderLength = 80;

        private static readonly Guid DeviceInterface = new Guid("DEA00001-6C97-11D1-8271-00A02442DF7D");

        private readonly IFieldbus _fieldbus;
        private readonly ProfinetAdapter _adapter;
        private readonly UdpClient _udp;
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();
        private readonly ConcurrentDictionary<ProfinetDevice, IncomingRequest> _requests = new ConcurrentDictionary<ProfinetDevice, IncomingRequest>();
        private int _sequence;
        private int _sessionKey;

        public ushort InputCycleTimeMs { get; set; }
        public ushort OutputCycleTimeMs { get; set; }

        private class IncomingRequest
        {
            public IPEndPoint Source;
            public byte[] Header;
        }

        public PnetUdpTransport(IFieldbus fieldbus, ProfinetAdapter adapter)
        {
            _fieldbus = fieldbus;
            _adapter = adapter;
            _udp = new UdpClient(new IPEndPoint(adapter?.IpAddress ?? IPAddress.Any, 0));
            Task.Run(ReceiveLoop);
        }

        public void Close()
        {
            _stop.Cancel();
            _udp.Close();
        }

        #region Requests

        /// <summary>
        /// Connect: a new AR (ARBlockReq), input and output IOCR, alarm CR and the expected
        /// submodules of slot 0 from the fieldbus settings.
        /// </summary>
        public void SendConnectRequest(ProfinetDevice device)
        {
            device.AruGuid = Guid.NewGuid();
            device.ActivityGuid = Guid.NewGuid();
            var settings = (ProfinetSettings)device.Fieldbus.Settings;
            var subslots = settings.NumberOfSubslots.Value;
            var body = new MemoryStream();

            // ARBlockReq
            var name = System.Text.Encoding.ASCII.GetBytes("alrinia-controller");
            var ar = new MemoryStream();
            BigEndian.WriteUInt16(ar, 0x0001); // IOCARSingle
            WriteUuid(ar, device.AruGuid);
            BigEndian.WriteUInt16(ar, (ushort)Interlocked.Increment(ref _sessionKey));
            ar.Write(_adapter?.EthernetTransport?.MacAddress?.GetAddressBytes() ?? new byte[6], 0, 6);
            WriteUuid(ar, device.ActivityGuid);
            BigEndian.WriteUInt32(ar, 0x00000011); // state active, parametrization server = CM initiator
            BigEndian.WriteUInt16(ar, 600); // activity timeout 60 s
            BigEndian.WriteUInt16(ar, 0x8892);
            BigEndian.WriteUInt16(ar, (ushort)name.Length);
            ar.Write(name, 0, name.Length);
            WriteBlock(body, 0x0101, ar.ToArray());

            WriteBlock(body, 0x0102, IocrBlock(1, 0x8001, settings.IocrDataLength.Value, subslots));
            WriteBlock(body, 0x0102, IocrBlock(2, 0xC001, settings.IocrDataLength.Value, subslots));

            // AlarmCRBlockReq
            var alarm = new MemoryStream();
            BigEndian.WriteUInt16(alarm, 0x0001);
            BigEndian.WriteUInt16(alarm, 0x8892);
            BigEndian.WriteUInt32(alarm, 0);
            BigEndian.WriteUInt16(alarm, 1); // RTA timeout factor
            BigEndian.WriteUInt16(alarm, 3); // retries
            BigEndian.WriteUInt16(alarm, 1); // local alarm reference
            BigEndian.WriteUInt16(alarm, 200);
            BigEndian.WriteUInt16(alarm, 0xC000);
            BigEndian.WriteUInt16(alarm, 0xA000);
            WriteBlock(body, 0x0103, alarm.ToArray());

            // ExpectedSubmoduleBlockReq: slot 0 of the device id; the last subslot carries the IO data.
            var exp = new MemoryStream();
            BigEndian.WriteUInt16(exp, 1);
            BigEndian.WriteUInt32(exp, 0);
            BigEndian.WriteUInt16(exp, 0);
            BigEndian.WriteUInt32(exp, device.IdInfo?.DeviceId ?? 1u);
            BigEndian.WriteUInt16(exp, 0);
            BigEndian.WriteUInt16(exp, subslots);
            for (ushort sub = 1; sub <= subslots; sub++)
            {
                var isData = sub == subslots;
                BigEndian.WriteUInt16(exp, sub);
                BigEndian.WriteUInt32(exp, sub);
                BigEndian.WriteUInt16(exp, (ushort)(isData ? 3 : 0));
                if (isData)
                {
                    WriteDataDescription(exp, 1, settings.MaxInputLength.Value);
                    WriteDataDescription(exp, 2, settings.MaxOutputLength.Value);
                }
                else
                {
                    WriteDataDescription(exp, 1, 0);
                }
            }
            WriteBlock(body, 0x0104, exp.ToArray());

            SendRequest(device, Operations.Connect, body.ToArray(), 0);
        }

        public void ControlRequest(ProfinetDevice device, Controls control)
        {
            if (control == Controls.ParameterEnd)
            {
                SendRequest(device, Operations.Control, ControlBlock(0x0110, device, 0x0001), 0);
                return;
            }

            // RespDone answers the device's ApplicationReady request with a Done control block.
            if (!_requests.TryRemove(device, out var request))
            {
                throw new InvalidOperationException("No control request of the device to answer");
            }
            var body = new MemoryStream();
            BigEndian.WriteUInt32(body, 0); // PNIOStatus ok
            WriteNdrArgs(body, ControlBlock(0x8112, device, 0x0008), null);
            var header = (byte[])request.Header.Clone();
            header[1] = PtypeResponse;
            header[2] = 0x0A; // last fragment, no fack
            var bytes = body.ToArray();
            header[74] = (byte)(bytes.Length >> 8);
            header[75] = (byte)bytes.Length;
            var frame = header.Concat(bytes).ToArray();
            _udp.Send(frame, frame.Length, request.Source);
        }

        public void ReleaseRequest(ProfinetDevice device)
        {
            SendRequest(device, Operations.Release, ControlBlock(0x0114, device, 0x0004), 0);
        }

        public void ReadRequest(ProfinetDevice device, IODReadReqHeader header)
        {
            header.ARUUID = device.AruGuid;
            var body = new MemoryStream();
            header.Serialize(body);
            SendRequest(device, Operations.Read, body.ToArray(), header.RecordDataLength);
        }

        public void WriteRequest(ProfinetDevice device, IODWriteReqHeader header, byte[] data)
        {
            header.ARUUID = device.AruGuid;
            var body = new MemoryStream();
            header.Serialize(body);
            body.Write(data, 0, data.Length);
            SendRequest(device, Operations.Write, body.ToArray(), 0);
        }

        private byte[] ControlBlock(ushort blockType, ProfinetDevice device, ushort command)
        {
            var s = new MemoryStream();
            BigEndian.WriteUInt16(s, 0);
            WriteUuid(s, device.AruGuid);
            BigEndian.WriteUInt16(s, (ushort)_sessionKey);
            BigEndian.WriteUInt16(s, 0);
            BigEndian.WriteUInt16(s, command);
            BigEndian.WriteUInt16(s, 0);
            var block = new MemoryStream();
            WriteBlock(block, blockType, s.ToArray());
            return block.ToArray();
        }

        private byte[] IocrBlock(ushort type, ushort frameId, ushort dataLength, ushort subslots)
        {
            var s = new MemoryStream();
            BigEndian.WriteUInt16(s, type);
            BigEndian.WriteUInt16(s, type); // IOCR reference
            BigEndian.WriteUInt16(s, 0x8892);
            BigEndian.WriteUInt32(s, 1); // RT class 1
            BigEndian.WriteUInt16(s, dataLength);
            BigEndian.WriteUInt16(s, frameId);
            BigEndian.WriteUInt16(s, 32); // send clock 1 ms
            var cycle = type == 1 ? InputCycleTimeMs : OutputCycleTimeMs;
            BigEndian.WriteUInt16(s, (ushort)Math.Max(1, (int)cycle)); // reduction ratio
            BigEndian.WriteUInt16(s, 1);
            BigEndian.WriteUInt16(s, 0);
            BigEndian.WriteUInt32(s, 0xFFFFFFFF);
            BigEndian.WriteUInt16(s, 3);
            BigEndian.WriteUInt16(s, 3);
            BigEndian.WriteUInt16(s, 0xC000);
            s.Write(new byte[6], 0, 6);
            BigEndian.WriteUInt16(s, 1);
            BigEndian.WriteUInt32(s, 0);
            // The frame layout matches the adapter's cyclic loop: one status byte per subslot,
            // then the IO data of the last subslot.
            BigEndian.WriteUInt16(s, 1);
            BigEndian.WriteUInt16(s, 0);
            BigEndian.WriteUInt16(s, subslots);
            BigEndian.WriteUInt16(s, subslots);
            BigEndian.WriteUInt16(s, subslots);
            for (ushort sub = 1; sub <= subslots; sub++)
            {
                BigEndian.WriteUInt16(s, 0);
                BigEndian.WriteUInt16(s, sub);
                BigEndian.WriteUInt16(s, (ushort)(sub - 1));
            }
            return s.ToArray();
        }

        private static void WriteDataDescription(Stream s, ushort direction, ushort length)
        {
            BigEndian.WriteUInt16(s, direction);
            BigEndian.WriteUInt16(s, length);
            s.WriteByte(1); // IOCS length
            s.WriteByte(1); // IOPS length
        }

        private static void WriteBlock(Stream s, ushort type, byte[] content)
        {
            BigEndian.WriteUInt16(s, type);
            BigEndian.WriteUInt16(s, (ushort)(content.Length + 2));
            s.WriteByte(1);
            s.WriteByte(0);
            s.Write(content, 0, content.Length);
        }

        private static void WriteUuid(Stream s, Guid guid)
        {
            var b = guid.ToByteArray();
            Array.Reverse(b, 0, 4);
            Array.Reverse(b, 4, 2);
            Array.Reverse(b, 6, 2);
            s.Write(b, 0, 16);
        }

        private static Guid ReadUuid(byte[] b, int offset)
        {
            var g = new byte[16];
            Array.Copy(b, offset, g, 0, 16);
            Array.Reverse(g, 0, 4);
            Array.Reverse(g, 4, 2);
            Array.Reverse(g, 6, 2);
            return new Guid(g);
        }

        /// <summary>NDR array header: args maximum, args length, max count, offset, actual count.</summary>
        private static void WriteNdrArgs(Stream s, byte[] blocks, uint? argsMaximum)
        {
            var max = argsMaximum ?? (uint)blocks.Length;
            if (argsMaximum.HasValue)
            {
                BigEndian.WriteUInt32(s, max);
            }
            BigEndian.WriteUInt32(s, (uint)blocks.Length);
            BigEndian.WriteUInt32(s, max);
            BigEndian.WriteUInt32(s, 0);
            BigEndian.WriteUInt32(s, (uint)blocks.Length);
            s.Write(blocks, 0, blocks.Length);
        }

        private void SendRequest(ProfinetDevice device, Operations operation, byte[] blocks, uint extraResponseLength)
        {
            var body = new MemoryStream();
            WriteNdrArgs(body, blocks, (uint)(blocks.Length + extraResponseLength + 64));
            var bytes = body.ToArray();

            var h = new MemoryStream();
            h.WriteByte(4); // RPC version
            h.WriteByte(PtypeRequest);
            h.WriteByte(0x20); // idempotent
            h.WriteByte(0);
            h.Write(new byte[] { 0x00, 0x00, 0x00 }, 0, 3); // big endian, ASCII, IEEE
            h.WriteByte(0);
            // Object UUID DEA00000-6C97-11D1-8271-<instance><device id><vendor id>
            var obj = new MemoryStream();
            BigEndian.WriteUInt32(obj, 0xDEA00000);
            BigEndian.WriteUInt16(obj, 0x6C97);
            BigEndian.WriteUInt16(obj, 0x11D1);
            obj.WriteByte(0x82);
            obj.WriteByte(0x71);
            BigEndian.WriteUInt16(obj, 1);
            BigEndian.WriteUInt16(obj, device.IdInfo?.DeviceId ?? 0);
            BigEndian.WriteUInt16(obj, device.IdInfo?.VendorId ?? 0);
            h.Write(obj.ToArray(), 0, 16);
            WriteUuid(h, DeviceInterface);
            WriteUuid(h, device.ActivityGuid);
            BigEndian.WriteUInt32(h, 0); // server boot time
            BigEndian.WriteUInt32(h, 1); // interface version
            BigEndian.WriteUInt32(h, (uint)Interlocked.Increment(ref _sequence));
            BigEndian.WriteUInt16(h, (ushort)operation);
            BigEndian.WriteUInt16(h, 0xFFFF);
            BigEndian.WriteUInt16(h, 0xFFFF);
            BigEndian.WriteUInt16(h, (ushort)bytes.Length);
            BigEndian.WriteUInt16(h, 0);
            h.WriteByte(0);
            h.WriteByte(0);
            h.Write(bytes, 0, bytes.Length);
            var frame = h.ToArray();
            _udp.Send(frame, frame.Length, new IPEndPoint(IPAddress.Parse(DeviceIp(device)), RpcPort));
        }

        private static string DeviceIp(ProfinetDevice device)
        {
            return string.IsNullOrEmpty(device.IpAddress) ? device.Address : device.IpAddress;
        }

        #endregion Requests

        #region Receive

        private async Task ReceiveLoop()
        {
            while (!_stop.IsCancellationRequested)
            {
                UdpReceiveResult received;
                try
                {
                    received = await _udp.ReceiveAsync(_stop.Token).ConfigureAwait(false);
                }
                catch (Exception)
                {
                    if (_stop.IsCancellationRequested)
                    {
                        return;
                    }
                    continue;
                }
                try
                {
                    HandleDatagram(received.Buffer, received.RemoteEndPoint);
                }
                catch (Exception ex)
                {
                    Logger.WriteError(_fieldbus, Common.Logic.ErrorId.InvalidData, ex.Message);
                }
            }
        }

        private void HandleDatagram(byte[] data, IPEndPoint source)
        {
            if (data.Length < RpcHeaderLength || data[0] != 4)
            {
                return;
            }
            var connection = new ConnectionInfoUdp(this, source);
            var ptype = data[1];
            var activity = ReadUuid(data, 40);
            var operation = (Operations)BigEndian.GetUInt16(data, 68);
            var body = RpcHeaderLength;

            if (ptype == PtypeRequest)
            {
                // A request of the device itself (ApplicationReady): the device is found by IP.
                var requester = FindDevice(d => DeviceIp(d) == connection.Source.Address.ToString());
                if (requester == null)
                {
                    return;
                }
                _requests[requester] = new IncomingRequest { Source = source, Header = data.Take(RpcHeaderLength).ToArray() };
                requester.RequestReceived(new ProfiNetUDPProtocol { Operation = operation });
                return;
            }

            var device = FindDevice(d => d.ActivityGuid == activity);
            if (device == null)
            {
                return;
            }
            var protocol = new ProfiNetUDPProtocol { Operation = operation };
            if (ptype == PtypeFault || ptype == PtypeReject)
            {
                protocol.Status = data.Length >= body + 4 ? BigEndian.GetUInt32(data, body) : uint.MaxValue;
            }
            else if (ptype == PtypeResponse && data.Length >= body + 20)
            {
                protocol.Status = BigEndian.GetUInt32(data, body);
                var argsLength = (int)BigEndian.GetUInt32(data, body + 4);
                var blocks = body + 20;
                argsLength = Math.Min(argsLength, data.Length - blocks);
                // A read answer is the IODReadResHeader (64 bytes with block header) and the record.
                var skip = operation == Operations.Read ? 64 : 0;
                protocol.ResponseData = argsLength > skip ? data.Skip(blocks + skip).Take(argsLength - skip).ToArray() : new byte[0];
            }
            else
            {
                return;
            }
            device.ResponseReceived(protocol);
        }

        private ProfinetDevice FindDevice(Func<ProfinetDevice, bool> match)
        {
            return _adapter?.GetDevices().OfType<ProfinetDevice>().FirstOrDefault(match);
        }

        #endregion Receive
    }
}
