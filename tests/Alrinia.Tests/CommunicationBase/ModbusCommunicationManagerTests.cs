using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Responses;
using Xunit;

namespace Alrinia.Tests.CommunicationBase
{
    public class ModbusCommunicationManagerTests
    {
        /// <summary>
        /// A plain Modbus RTU slave of the test's own: holding registers 0..9 hold 0x0100 + n;
        /// reads outside them get exception 0x02 (illegal data address).
        /// </summary>
        private static byte[] SlaveAnswer(byte[] req)
        {
            var body = new List<byte> { req[0] };
            int start = (req[2] << 8) | req[3];
            int qty = (req[4] << 8) | req[5];
            if (start + qty > 10)
            {
                body.Add((byte)(req[1] | 0x80));
                body.Add(0x02);
            }
            else
            {
                body.Add(req[1]);
                body.Add((byte)(qty * 2));
                for (int i = 0; i < qty; i++) { body.Add(0x01); body.Add((byte)(start + i)); }
            }
            ushort crc = ModbusCommunicationManager.Crc16(body.ToArray(), body.Count);
            body.Add((byte)crc); body.Add((byte)(crc >> 8));
            return body.ToArray();
        }

        [Fact]
        public async Task ReadRequestIsAnsweredBySlaveAndExceptionReplyIsAnError()
        {
            using var toSlave = new AnonymousPipeServerStream(PipeDirection.Out);
            using var slaveIn = new AnonymousPipeClientStream(PipeDirection.In, toSlave.ClientSafePipeHandle);
            using var fromSlave = new AnonymousPipeServerStream(PipeDirection.Out);
            using var masterIn = new AnonymousPipeClientStream(PipeDirection.In, fromSlave.ClientSafePipeHandle);

            var slave = Task.Run(() =>
            {
                for (int n = 0; n < 2; n++)
                {
                    var req = new byte[8];
                    int read = 0;
                    while (read < 8) read += slaveIn.Read(req, read, 8 - read);
                    var answer = SlaveAnswer(req);
                    fromSlave.Write(answer, 0, answer.Length);
                    fromSlave.Flush();
                }
            });

            var cm = new ModbusCommunicationManager(masterIn, toSlave) { ReplyTimeoutMs = 3000 };
            var ok = (ReadResponse)await cm.SendAsync(new ReadRequest(5, FunctionCode.ReadHoldingRegisters, 2, 2));
            var bad = (ReadResponse)await cm.SendAsync(new ReadRequest(5, FunctionCode.ReadHoldingRegisters, 9, 4));
            await slave;
            // The manager's read thread now waits in masterIn.Read, and on Linux disposing a pipe
            // stream under a blocked read never returns: closing the slave's end first ends that read.
            fromSlave.Dispose();

            Assert.False(ok.Error);
            Assert.Equal(new byte[] { 1, 2, 1, 3 }, ok.Value);
            Assert.True(bad.Error);
            Assert.Equal(0x02, bad.ExceptionCode);
        }

        [Fact]
        public void ReplyWithBadCrcIsAnErrorAndTooShortFrameIsNoReply()
        {
            var reply = SlaveAnswer(ModbusCommunicationManager.BuildFrame(new ReadRequest(1, FunctionCode.ReadHoldingRegisters, 0, 1)));
            reply[3] ^= 0x40;

            Assert.True(ModbusCommunicationManager.ParseFrame(reply).Error);
            Assert.Null(ModbusCommunicationManager.ParseFrame(new byte[] { 1, 3, 0 }));
        }

        [Fact]
        public void WriteFrameIsPaddedToWholeRegisters()
        {
            var frame = ModbusCommunicationManager.BuildFrame(new WriteRequest(3, FunctionCode.WriteMultipleRegisters, 1500, new byte[] { 0xAA, 0xBB, 0xCC }));

            Assert.Equal(new byte[] { 3, 0x10, 0x05, 0xDC, 0, 2, 4, 0xAA, 0xBB, 0xCC, 0 }, frame[..^2]);
            ushort crc = ModbusCommunicationManager.Crc16(frame, frame.Length - 2);
            Assert.Equal(new[] { (byte)crc, (byte)(crc >> 8) }, frame[^2..]);
        }
    }
}
