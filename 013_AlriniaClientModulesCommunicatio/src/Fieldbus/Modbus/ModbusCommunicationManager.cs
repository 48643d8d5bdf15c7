using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus
{
    /// <summary>
    /// Modbus RTU master over a pair of streams: requests are framed as
    /// slave, function code, data, CRC-16 (low byte first); replies are parsed the same way.
    /// Requests are sent one at a time; a reply (or an exception reply) from the addressed slave
    /// completes the pending request.
    /// </summary>
    public class ModbusCommunicationManager : CommunicationManagerBase<Request, Response, Response>
    {
        private readonly Stream _inputStream;
        private readonly Stream _outputStream;
        private Request _pending;

        public ModbusCommunicationManager(Stream inputStream, Stream outputStream, bool isSequential = true)
            : base(isSequential, true, "MbM")
        {
            _inputStream = inputStream ?? throw new ArgumentNullException(nameof(inputStream));
            _outputStream = outputStream ?? throw new ArgumentNullException(nameof(outputStream));
        }

        /// <summary>
        /// Time a slave has to answer before the request is cancelled, in milliseconds.
        /// </summary>
        public int ReplyTimeoutMs { get; set; } = 1000;

        public override async Task<Response> SendAsync(Request request, CancellationToken ct = default)
        {
            var reply = ResponseReceived.Where(x => x.SlaveId == request.SlaveId)
                                        .Take(1)
                                        .Timeout(TimeSpan.FromMilliseconds(ReplyTimeoutMs))
                                        .Catch(Observable.Return<Response>(null))
                                        .ToTask(ct);
            Send(request);
            return await reply;
        }

        protected override void SendFrame(Request message)
        {
            _pending = message;
            var frame = BuildFrame(message);
            _outputStream.Write(frame, 0, frame.Length);
            _outputStream.Flush();
            // Broadcast (slave 0) gets no reply.
            if (message.SlaveId == 0)
            {
                message.Reset();
                return;
            }

            // A slave that stays silent must not block the sequential queue for ever.
            Task.Delay(ReplyTimeoutMs).ContinueWith(_ =>
            {
                if (!message.CompletedEvent.IsSet)
                {
                    message.Cancel();
                    message.Reset();
                }
            });
        }

        protected override void ProcessResponse(Response response)
        {
            MessageReceivedController?.OnNext(response);
            var pending = _pending;
            if (pending != null && pending.SlaveId == response.SlaveId)
            {
                _pending = null;
                pending.Reset();
            }
        }

        public override Response ReadFrames()
        {
            // The base constructor starts reading before the streams are set.
            if (_inputStream is null)
            {
                return null;
            }

            var head = ReadExactly(2);
            if (head == null)
            {
                return null;
            }

            var body = new List<byte>(head);
            byte function = head[1];
            if ((function & 0x80) != 0)
            {
                body.AddRange(ReadExactly(1) ?? new byte[0]);
            }
            else if (function == (byte)FunctionCode.ReadHoldingRegisters)
            {
                var count = ReadExactly(1);
                if (count == null) return null;
                body.AddRange(count);
                body.AddRange(ReadExactly(count[0]) ?? new byte[0]);
            }
            else
            {
                body.AddRange(ReadExactly(4) ?? new byte[0]);
            }

            var crc = ReadExactly(2);
            if (crc == null)
            {
                return null;
            }

            body.AddRange(crc);
            return ParseFrame(body.ToArray());
        }

        /// <summary>
        /// Builds the RTU frame of a request.
        /// </summary>
        public static byte[] BuildFrame(Request request)
        {
            var pdu = new List<byte> { request.SlaveId, (byte)request.FunctionCode, (byte)(request.StartAddress >> 8), (byte)request.StartAddress };
            switch (request)
            {
                case ReadRequest read:
                    pdu.Add((byte)(read.Quantity >> 8));
                    pdu.Add((byte)read.Quantity);
                    break;
                case WriteRequest write:
                    var value = write.Value ?? new byte[0];
                    int registers = (value.Length + 1) / 2;
                    pdu.Add((byte)(registers >> 8));
                    pdu.Add((byte)registers);
                    pdu.Add((byte)(registers * 2));
                    pdu.AddRange(value);
                    if (value.Length % 2 != 0) pdu.Add(0);
                    break;
            }

            ushort crc = Crc16(pdu.ToArray(), pdu.Count);
            pdu.Add((byte)crc);
            pdu.Add((byte)(crc >> 8));
            return pdu.ToArray();
        }

        /// <summary>
        /// Parses one whole RTU reply frame. A frame with a wrong CRC gives an error response of
        /// the function's type; a frame too short to hold slave, function and CRC gives null.
        /// </summary>
        public static Response ParseFrame(byte[] frame)
        {
            if (frame == null || frame.Length < 5)
            {
                return null;
            }

            byte slave = frame[0];
            byte function = frame[1];
            ushort crc = Crc16(frame, frame.Length - 2);
            bool crcOk = frame[frame.Length - 2] == (byte)crc && frame[frame.Length - 1] == (byte)(crc >> 8);
            bool isException = (function & 0x80) != 0;
            byte exceptionCode = isException ? frame[2] : (byte)0;
            bool error = !crcOk || isException;
            var code = (FunctionCode)(function & 0x7F);

            if (code == FunctionCode.ReadHoldingRegisters)
            {
                byte[] value = new byte[0];
                if (!error && frame.Length >= 3 + frame[2] + 2)
                {
                    value = new byte[frame[2]];
                    Array.Copy(frame, 3, value, 0, value.Length);
                }

                return new ReadResponse(slave, value, error, exceptionCode);
            }

            ushort start = 0, quantity = 0;
            if (!error && frame.Length >= 8)
            {
                start = (ushort)((frame[2] << 8) | frame[3]);
                quantity = (ushort)((frame[4] << 8) | frame[5]);
            }

            return new WriteResponse(slave, start, quantity, error, exceptionCode);
        }

        /// <summary>
        /// CRC-16/MODBUS (reflected polynomial 0xA001, start 0xFFFF) over the first length bytes.
        /// </summary>
        public static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }

            return crc;
        }

        /// <summary>
        /// Reads count bytes; null when the stream has ended.
        /// </summary>
        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = _inputStream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    // End of stream: wait a little so the read loop does not spin.
                    Thread.Sleep(10);
                    return null;
                }

                read += n;
            }

            return buffer;
        }
    }
}
