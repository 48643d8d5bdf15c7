using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api;
using Xunit;

namespace Alrinia.Tests.FieldbusFX
{
    public class ModbusRtuTests
    {
        /// <summary>
        /// Stand-in RTU slave on the line (no serial port): it takes the request frame the api writes,
        /// ignores it on a wrong CRC or another address, and answers by Modbus rules in two chunks.
        /// </summary>
        private sealed class StandInLine : ModbusRtuApi
        {
            public const byte Address = 5;
            public readonly ushort[] Registers = { 0x1234, 0xABCD, 0x0042 };
            public string Fault;
            private readonly Queue<byte[]> _rx = new Queue<byte[]>();

            public StandInLine() : base("test", "COM-test") { }

            protected override bool IsPortOpen => true;
            protected override bool OpenPort(string portName, int baudrate, Parity parity, StopBits stopBits) => true;
            protected override void DiscardInput() => _rx.Clear();
            protected override byte[] ReadAvailable() => _rx.Count > 0 ? _rx.Dequeue() : new byte[0];

            protected override bool WriteFrame(byte[] frame)
            {
                ushort crc = Crc16(frame, 0, frame.Length - 2);
                if (frame[0] != Address || frame[^2] != (byte)crc || frame[^1] != (byte)(crc >> 8))
                    return true;
                byte function = frame[1];
                int start = (frame[2] << 8) | frame[3], count = (frame[4] << 8) | frame[5];
                var answer = new List<byte> { Address, function };
                if (Fault == "exception")
                    answer = new List<byte> { Address, (byte)(function | 0x80), 0x02 };
                else if (function == 0x04)
                {
                    answer.Add((byte)(count * 2));
                    foreach (var r in Registers.Skip(start - 1000).Take(count))
                        answer.AddRange(new[] { (byte)(r >> 8), (byte)r });
                }
                else if (function == 0x10)
                {
                    for (int i = 0; i < count; i++)
                        Registers[start - 1000 + i] = (ushort)((frame[7 + 2 * i] << 8) | frame[8 + 2 * i]);
                    answer.AddRange(frame.Skip(2).Take(4));
                }
                else
                    answer = frame.Take(frame.Length - 2).ToList();           // function 8 echo
                ushort c = Crc16(answer.ToArray(), 0, answer.Count);
                answer.Add((byte)c);
                answer.Add((byte)(Fault == "crc" ? ~(c >> 8) : c >> 8));
                _rx.Enqueue(answer.Take(3).ToArray());
                _rx.Enqueue(answer.Skip(3).ToArray());
                return true;
            }
        }

        [Fact]
        public void Connect_read_and_write_registers_in_crc_checked_frames()
        {
            var line = new StandInLine();
            Assert.True(line.Connect("COM-test", StandInLine.Address, 19200, (int)Parity.Even, (int)StopBits.One));
            Assert.False(line.Connect("COM-test", 6, 19200, (int)Parity.Even, (int)StopBits.One, 1, 30));

            Assert.Equal(new byte[] { 0x12, 0x34, 0xAB, 0xCD, 0x00, 0x42 }, line.ReadInput(StandInLine.Address, 1000, 3, 200));
            Assert.True(line.WriteOutput(StandInLine.Address, 1001, new byte[] { 0x0B, 0xB8, 0x00, 0x07 }));
            Assert.Equal(new ushort[] { 0x1234, 3000, 7 }, line.Registers);
        }

        [Theory]
        [InlineData("crc")]
        [InlineData("exception")]
        public void Response_with_bad_crc_or_exception_code_gives_no_data(string fault)
        {
            var line = new StandInLine { Fault = fault };
            Assert.Null(line.ReadInput(StandInLine.Address, 1000, 1, 100));
        }

        [Fact]
        public void Crc16_matches_modbus_reference_frame()
        {
            // Read holding registers, slave 1, address 0, count 10: CRC C5 CD (low byte first).
            var frame = new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A };
            Assert.Equal(0xCDC5, ModbusRtuApi.Crc16(frame, 0, frame.Length));
        }
    }
}
