using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp;
using Xunit;
using FieldbusFactory = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus;

namespace Alrinia.Tests.FieldbusFX
{
    [Collection("Fieldbus")]
    public class ModbusTcpTests
    {
        /// <summary>
        /// Stand-in Modbus TCP server (unit 1): MBAP framed requests, function 8 echo, function 4 input
        /// registers 1000.., function 6 writes; other units get exception 0x0B, other functions 0x01.
        /// </summary>
        private sealed class StandInServer : IDisposable
        {
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly ushort[] Registers = { 0x0102, 0x0304 };
            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            public StandInServer()
            {
                _listener.Start();
                Task.Run(Serve);
            }

            private async Task Serve()
            {
                using var client = await _listener.AcceptTcpClientAsync();
                var stream = client.GetStream();
                var header = new byte[7];
                while (await stream.ReadAsync(header, 0, 7) == 7)
                {
                    var pdu = new byte[((header[4] << 8) | header[5]) - 1];
                    await stream.ReadAsync(pdu, 0, pdu.Length);
                    int start = (pdu.Length >= 5) ? (pdu[1] << 8) | pdu[2] : 0;
                    int count = (pdu.Length >= 5) ? (pdu[3] << 8) | pdu[4] : 0;
                    List<byte> answer;
                    if (header[6] != 1)
                        answer = new List<byte> { (byte)(pdu[0] | 0x80), 0x0B };
                    else if (pdu[0] == 0x08)
                        answer = pdu.ToList();
                    else if (pdu[0] == 0x04)
                    {
                        answer = new List<byte> { 0x04, (byte)(count * 2) };
                        foreach (var r in Registers.Skip(start - 1000).Take(count))
                            answer.AddRange(new[] { (byte)(r >> 8), (byte)r });
                    }
                    else if (pdu[0] == 0x06)
                    {
                        Registers[start - 1000] = (ushort)count;
                        answer = pdu.ToList();
                    }
                    else
                        answer = new List<byte> { (byte)(pdu[0] | 0x80), 0x01 };
                    var reply = new byte[] { header[0], header[1], 0, 0, (byte)((answer.Count + 1) >> 8), (byte)(answer.Count + 1), header[6] }
                        .Concat(answer).ToArray();
                    await stream.WriteAsync(reply, 0, reply.Length);
                }
            }

            public void Dispose() => _listener.Stop();
        }

        [Fact]
        public void Adapter_connects_by_its_settings_and_exchanges_mbap_framed_requests()
        {
            using var server = new StandInServer();
            var fb = new ModbusTcp();
            Assert.True(FieldbusFactory.InitByCreate(FieldbusType.ModbusTcp, fb, null, out _));
            try
            {
                fb.UpdateAdapters();
                var adapter = (ModbusTcpAdapter)fb.Adapters.First();
                var settings = (ModbusTcpAdapterSettings)adapter.Settings;
                settings.TcpIpAddress.Value = "127.0.0.1";
                settings.TcpIpPort.Value = (uint)server.Port;

                Assert.True(adapter.Connect("1"));
                var api = adapter.ModbusApi;
                Assert.Equal(new byte[] { 0x01, 0x02, 0x03, 0x04 }, api.ReadInput(1, 1000, 2, 500));
                Assert.True(api.WriteSingleOutput(1, 1001, new byte[] { 0x00, 0x2A }));
                Assert.Equal(42, server.Registers[1]);
                Assert.True(api.WriteKeepAlive(1, 1, 500).Result);

                // Exception responses: unit not reachable (0x0B) and function not supported (0x01).
                Assert.Null(api.ReadInput(2, 1000, 1, 500));
                Assert.Null(api.ReadReportServerId(1));
                Assert.Equal(new byte[] { 1, 0x91, 0x01 }, api.WriteRequestAndReadResponseAsync(new byte[] { 1, 0x11 }, 500, false).Result);
            }
            finally
            {
                FieldbusFactory.Dispose(fb);
            }
        }
    }
}
