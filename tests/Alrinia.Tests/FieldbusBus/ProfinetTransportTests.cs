using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.DCP;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.RT;
using Xunit;

namespace Alrinia.Tests.FieldbusBus
{
    public class ProfinetTransportTests
    {
        private static readonly PhysicalAddress Card = PhysicalAddress.Parse("02-00-00-00-00-01");
        private static readonly PhysicalAddress Station = PhysicalAddress.Parse("02-00-00-00-00-AA");

        /// <summary>Network card of the test: keeps every frame sent, hands frames in.</summary>
        private sealed class StandInPort : IEthernetPort
        {
            public readonly List<byte[]> Sent = new List<byte[]>();
            public PhysicalAddress MacAddress => Card;
            public bool IsOpen { get; private set; }
            public event Action<byte[]> FrameReceived;
            public void Open() => IsOpen = true;
            public void Close() => IsOpen = false;
            public void Send(byte[] frame) => Sent.Add(frame);
            public void Receive(byte[] frame) => FrameReceived?.Invoke(frame);
        }

        /// <summary>A DCP answer of a station: header, then blocks (option, suboption, block info, value).</summary>
        private static byte[] DcpFrame(ushort frameId, byte service, params (ushort option, byte[] value)[] blocks)
        {
            var body = new MemoryStream();
            foreach (var (option, value) in blocks)
            {
                body.Write(new[] { (byte)(option >> 8), (byte)option, (byte)(value.Length >> 8), (byte)value.Length }, 0, 4);
                body.Write(value, 0, value.Length);
                if (value.Length % 2 != 0) body.WriteByte(0);
            }
            var f = new MemoryStream();
            f.Write(Card.GetAddressBytes(), 0, 6);
            f.Write(Station.GetAddressBytes(), 0, 6);
            f.Write(new byte[] { 0x88, 0x92, (byte)(frameId >> 8), (byte)frameId, service, 0x01, 0, 0, 0, 7, 0, 0 }, 0, 12);
            f.Write(new[] { (byte)(body.Length >> 8), (byte)body.Length }, 0, 2);
            body.WriteTo(f);
            return f.ToArray();
        }

        [Fact]
        public void GetRequest_IsDcpGetToStation()
        {
            var port = new StandInPort();
            var transport = new PnetEthernetTransport(null, port);
            transport.Open();

            transport.SendGetDcpValue(Station, BlockOptions.DeviceProperties_NameOfStation);

            var f = port.Sent.Single();
            Assert.Equal(Station.GetAddressBytes(), f.Take(6).ToArray());
            Assert.Equal(Card.GetAddressBytes(), f.Skip(6).Take(6).ToArray());
            Assert.Equal(new byte[] { 0x88, 0x92, 0xFE, 0xFD, 0x03, 0x00 }, f.Skip(12).Take(6).ToArray());
            Assert.Equal(new byte[] { 0x00, 0x02, 0x02, 0x02 }, f.Skip(24).Take(4).ToArray()); // length 2, option 2/2
            Assert.Equal(60, f.Length);
        }

        [Fact]
        public void SetName_SendsLowerCaseNameWithQualifierAndStop()
        {
            var port = new StandInPort();
            new PnetEthernetTransport(null, port).SendSetNameRequest(Station, "Valve-1");

            var f = port.Sent.Single();
            Assert.Equal(0x04, f[16]); // Set
            // Name block: option 2/2, length 2 + 7, qualifier 1 (permanent), name, pad
            Assert.Equal(new byte[] { 0x02, 0x02, 0x00, 0x09, 0x00, 0x01 }, f.Skip(26).Take(6).ToArray());
            Assert.Equal("valve-1", Encoding.ASCII.GetString(f, 32, 7));
            Assert.Equal(new byte[] { 0x05, 0x02, 0x00, 0x02, 0x00, 0x00 }, f.Skip(40).Take(6).ToArray());
        }

        [Fact]
        public void IdentifyResponse_IsParsedIntoBlocks()
        {
            var port = new StandInPort();
            var transport = new PnetEthernetTransport(null, port);
            transport.Open();
            ServiceIds service = 0;
            Dictionary<BlockOptions, object> blocks = null;
            transport.OnDcpMessage += (sender, id, xid, delay, b) => { service = id; blocks = b; Assert.Equal(Station, sender.Source); };

            port.Receive(DcpFrame(0xFEFF, 0x05,
                (0x0202, new byte[] { 0, 0 }.Concat(Encoding.ASCII.GetBytes("valve1")).ToArray()),
                (0x0102, new byte[] { 0, 1, 192, 168, 0, 4, 255, 255, 255, 0, 0, 0, 0, 0 }),
                (0x0203, new byte[] { 0, 0, 0x01, 0x2A, 0x00, 0x07 })));

            Assert.Equal(ServiceIds.Identify | ServiceIds.Response, service);
            Assert.Equal("valve1", blocks[BlockOptions.DeviceProperties | BlockOptions.NameOfStation]);
            var ip = (IpInfo)blocks[BlockOptions.IP | BlockOptions.IPParameter];
            Assert.Equal(IPAddress.Parse("192.168.0.4"), ip.Ip);
            Assert.Equal(IPAddress.Parse("255.255.255.0"), ip.SubnetMask);
            var id = (DeviceIdInfo)blocks[BlockOptions.DeviceProperties | BlockOptions.DeviceId];
            Assert.Equal(0x012A, id.VendorId);
            Assert.Equal(7, id.DeviceId);
        }

        [Theory]
        [InlineData(false, 0)]  // get answer without status block: ok status added after the value
        [InlineData(true, 3)]   // option not supported: the station's status is kept
        public void GetResponse_ValueFirstThenStatus(bool withStatus, byte error)
        {
            var port = new StandInPort();
            var transport = new PnetEthernetTransport(null, port);
            transport.Open();
            ServiceIds service = 0;
            Dictionary<BlockOptions, object> blocks = null;
            transport.OnDcpMessage += (s, id, x, d, b) => { service = id; blocks = b; };
            var name = (ushort)0x0202;
            var frame = withStatus
                ? DcpFrame(0xFEFD, 0x03, (name, new byte[] { 0, 0, 0x41 }), (0x0504, new byte[] { 0x02, 0x02, error }))
                : DcpFrame(0xFEFD, 0x03, (name, new byte[] { 0, 0, 0x41 }));

            port.Receive(frame);

            Assert.Equal(ServiceIds.GetSet | ServiceIds.Response, service);
            Assert.Equal("A", blocks.Values.First());
            Assert.Equal(error, ((ResponseStatus)blocks[BlockOptions.Control | BlockOptions.Response]).Error);
        }

        [Fact]
        public void AlarmWithAckRequest_IsReportedAndAckDropsRequest()
        {
            var port = new StandInPort();
            var transport = new PnetEthernetTransport(null, port);
            transport.Open();
            PDUTypes type = 0;
            transport.OnAcyclicMessage += (s, dst, src, pdu, flags, send, ack, len, data) => type = pdu;
            var f = new byte[] { 2, 0, 0, 0, 0, 1, 2, 0, 0, 0, 0, 0xAA, 0x88, 0x92, 0xFE, 0x01, 0, 1, 0, 2, 0x14, 0x11, 0, 5, 0, 4, 0, 4, 0xDE, 0x81, 0x3C, 0x18 };
            port.Receive(f);

            Assert.Equal(PDUTypes.TypeErr | PDUTypes.Version1 | PDUTypes.AckReq, type);

            transport.SendAlarmAck(Station, 2, 1, (PDUTypes)(((byte)type & 0xF0) | (byte)PDUTypes.TypeAck), AddFlags.TAck | AddFlags.WindowSize1, 4, 5);
            var ackFrame = port.Sent.Single();
            Assert.Equal(new byte[] { 0xFE, 0x01, 0, 2, 0, 1, 0x13, 0x01, 0, 4, 0, 5 }, ackFrame.Skip(14).Take(12).ToArray());
        }

        [Theory]
        [InlineData("192.168.0.10", "255.255.255.0", "192.168.0.4", true)]
        [InlineData("192.168.0.10", "255.255.255.0", "192.168.1.4", false)]
        [InlineData(null, "255.255.255.0", "192.168.0.4", false)]
        public void CheckIfIpMatch_ComparesSubnets(string card, string mask, string device, bool expected)
        {
            Assert.Equal(expected, PnetEthernetTransport.CheckIfIpMatch(card == null ? null : IPAddress.Parse(card), IPAddress.Parse(mask), IPAddress.Parse(device)));
        }
    }
}
