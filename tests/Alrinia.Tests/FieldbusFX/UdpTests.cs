using System;
using System.Net;
using System.Reflection;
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
    }
}
