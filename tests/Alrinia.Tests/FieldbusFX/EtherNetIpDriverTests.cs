using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp;
using Xunit;
using Driver = Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp.EthernetIp;

namespace Alrinia.Tests.FieldbusFX
{
    public class EtherNetIpDriverTests
    {
        /// <summary>
        /// Stand-in EtherNet/IP device: answers ListIdentity on UDP and RegisterSession /
        /// SendRRData (Get_Attribute_Single of identity attribute 7) on TCP by the encapsulation rules.
        /// </summary>
        private sealed class StandInDevice : IDisposable
        {
            public const string Name = "StandIn";
            private readonly UdpClient _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            private readonly TcpListener _tcp = new TcpListener(IPAddress.Loopback, 0);
            public int UdpPort => ((IPEndPoint)_udp.Client.LocalEndPoint).Port;
            public int TcpPort => ((IPEndPoint)_tcp.LocalEndpoint).Port;
            public byte[] LastUdpRequest;

            public StandInDevice()
            {
                _tcp.Start();
                Task.Run(ServeUdp);
                Task.Run(ServeTcp);
            }

            private static byte[] Header(ushort command, int length, uint session)
            {
                var h = new byte[24];
                BitConverter.GetBytes(command).CopyTo(h, 0);
                BitConverter.GetBytes((ushort)length).CopyTo(h, 2);
                BitConverter.GetBytes(session).CopyTo(h, 4);
                return h;
            }

            private async Task ServeUdp()
            {
                var request = await _udp.ReceiveAsync();
                LastUdpRequest = request.Buffer;
                if (request.Buffer.Length != 24 || BitConverter.ToUInt16(request.Buffer, 0) != 0x63)
                    return;
                var item = new List<byte> { 1, 0, 0, 2 };                         // version 1, sin_family 2 (big-endian)
                item.Add((byte)(TcpPort >> 8)); item.Add((byte)TcpPort);          // sin_port big-endian
                item.AddRange(new byte[] { 127, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 });
                item.AddRange(new byte[] { 0x34, 0x12, 43, 0, 7, 0, 2, 3, 0x30, 0, 4, 3, 2, 1 });
                item.Add((byte)Name.Length);
                item.AddRange(Encoding.ASCII.GetBytes(Name));
                item.Add(3);
                var body = new List<byte> { 1, 0, 0x0C, 0, (byte)item.Count, 0 };
                body.AddRange(item);
                var reply = Header(0x63, body.Count, 0).Concat(body).ToArray();
                await _udp.SendAsync(reply, reply.Length, request.RemoteEndPoint);
            }

            private async Task ServeTcp()
            {
                using var client = await _tcp.AcceptTcpClientAsync();
                var stream = client.GetStream();
                while (true)
                {
                    var header = new byte[24];
                    if (!ReadExact(stream, header))
                        return;
                    var data = new byte[BitConverter.ToUInt16(header, 2)];
                    ReadExact(stream, data);
                    ushort command = BitConverter.ToUInt16(header, 0);
                    if (command == 0x65)
                    {
                        var reply = Header(0x65, 4, 0x11223344).Concat(data).ToArray();
                        stream.Write(reply, 0, reply.Length);
                    }
                    else if (command == 0x6F)
                    {
                        // interface handle, timeout, item count, null address item, data item type + length, CIP request
                        byte service = data[16];
                        var path = data.Skip(18).Take(data[17] * 2).ToArray();
                        bool known = service == 0x0E && path.SequenceEqual(new byte[] { 0x20, 0x01, 0x24, 0x01, 0x30, 0x07 });
                        var cip = new List<byte> { (byte)(service | 0x80), 0, (byte)(known ? 0x00 : 0x14), 0 };
                        if (known)
                        {
                            cip.Add((byte)Name.Length);
                            cip.AddRange(Encoding.ASCII.GetBytes(Name));
                        }
                        var body = new List<byte> { 0, 0, 0, 0, 0, 0, 2, 0, 0, 0, 0, 0, 0xB2, 0, (byte)cip.Count, 0 };
                        body.AddRange(cip);
                        var reply = Header(0x6F, body.Count, BitConverter.ToUInt32(header, 4)).Concat(body).ToArray();
                        stream.Write(reply, 0, reply.Length);
                    }
                    else
                        return;                                               // UnRegisterSession: no reply
                }
            }

            private static bool ReadExact(NetworkStream stream, byte[] buffer)
            {
                int read = 0;
                while (read < buffer.Length)
                {
                    int n = stream.Read(buffer, read, buffer.Length - read);
                    if (n <= 0)
                        return false;
                    read += n;
                }
                return true;
            }

            public void Dispose()
            {
                _udp.Dispose();
                _tcp.Stop();
            }
        }

        [Fact]
        public async Task Discovery_over_udp_and_explicit_attribute_access_over_tcp()
        {
            using var standIn = new StandInDevice();
            var driver = new Driver();
            var events = new List<(IDeviceApi, DeviceStateChanged)>();
            driver.DeviceStateChanged += (s, e) => events.Add(((IDeviceApi, DeviceStateChanged))s);
            var adapter = new NetworkAdapter(driver)
            {
                IpAddress = IPAddress.Loopback,
                SubnetMask = IPAddress.Broadcast,
                Port = (ushort)standIn.UdpPort
            };
            driver.NetworkAdapters.Add(adapter);

            await adapter.DiscoverNetworkDevicesAsync(300);

            Assert.Equal(new byte[] { 0x63, 0 }, standIn.LastUdpRequest.Take(2));
            var device = (NetworkDevice)Assert.Single(adapter.NetworkDevices);
            Assert.Same(device, driver.GetDevice("127.0.0.1"));
            Assert.Equal(StandInDevice.Name, device.ProductName);
            Assert.Equal(0x01020304u, device.SerialNumber);
            Assert.Equal(0x1234, device.VendorId);
            Assert.Equal(standIn.TcpPort, device.Port);
            Assert.Equal("AC01.2", device.Implicit.Profile.Target.Name);   // device type 43 picks the C2 profile
            Assert.Contains(events, e => e.Item1 == device && e.Item2 == DeviceStateChanged.Discovered);

            device.ClearError();
            Assert.True(device.AcyclicOpen());
            Assert.Equal(new byte[] { 7 }.Concat(Encoding.ASCII.GetBytes("StandIn")), device.GetAttributeSingle(1, 1, 7));
            Assert.False(device.HasError);

            // General status 0x14 (attribute not supported) is an error of the device.
            Assert.Null(device.GetAttributeSingle(1, 1, 8));
            Assert.Equal(ErrorId.CipGetOrSetAttributeFailed, device.Error.Id);
            Assert.Equal(ErrorId.CipStatusError, device.Error.InnerError.Id);
            Assert.True(device.AcyclicClose());
        }

        [Fact]
        public async Task Implicit_frames_carry_payload_from_sender_to_receiver_of_the_connection()
        {
            int port;
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            var payload = Enumerable.Range(1, 26).Select(i => (byte)i).ToArray();
            var receiver = new UdpReceiver(port, null, 0x0A0B0C0D, 4, 26);
            var sender = new UdpSender(port, "127.0.0.1", 0x0A0B0C0D, 26, 10, RealTimeFormat.Header32Bit);
            sender.SetPayloadData(payload, out _);
            Assert.True(receiver.Start(2000));
            sender.Start();
            try
            {
                int counter = 0;
                for (int i = 0; i < 200 && counter == 0; i++)
                {
                    await Task.Delay(10);
                    receiver.GetPayloadBytes(out counter);
                }
                Assert.True(counter > 0);
                Assert.Equal(payload, receiver.GetPayloadBytes(out _));
                Assert.Equal(0x0A0B0C0Du, BitConverter.ToUInt32(receiver.GetReceivedData(out _), 6));
            }
            finally
            {
                sender.Stop();
                receiver.Stop();
            }
        }
    }
}
