using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp;
using Xunit;

namespace Alrinia.Tests.FieldbusFX
{
    public class UdpTests
    {
        [Fact]
        public void Receive_ended_by_socket_error_does_not_throw_from_the_callback()
        {
            // The socket closes while the receive callback has already passed its closed check,
            // as when Close races a packet arrival.
            var udp = new Udp(IPAddress.Loopback, 0) { IsClosed = false };
            var callback = typeof(Udp).GetMethod("ReceiveCallbackIntern", BindingFlags.NonPublic | BindingFlags.Instance);
            var pending = udp.Client.BeginReceive(null, null);
            udp.Client.Client.Close();
            pending.AsyncWaitHandle.WaitOne(2000);

            var ex = Record.Exception(() => callback.Invoke(udp, new object[] { pending }));

            Assert.Null(ex);
        }

        [Fact]
        public async Task StartReceive_before_Send_on_an_address_port_instance_gets_the_reply()
        {
            using var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            var udp = new Udp("127.0.0.1", ((IPEndPoint)peer.Client.LocalEndPoint).Port);
            var got = new TaskCompletionSource<byte[]>();

            udp.StartReceive(u => got.TrySetResult(u.GetReceivedData()));
            udp.Send(new byte[] { 1 });
            var request = await peer.ReceiveAsync();
            await peer.SendAsync(new byte[] { 2 }, 1, request.RemoteEndPoint);

            Assert.Same(got.Task, await Task.WhenAny(got.Task, Task.Delay(2000)));
            Assert.Equal(new byte[] { 2 }, got.Task.Result);
            udp.Close();
        }
    }
}
