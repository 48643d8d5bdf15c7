using System;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Connection.Infrared
{
    /// <summary>
    /// Output stream of an infrared (half duplex) serial port. The infrared adapter receives what
    /// it sends, so after each write the bytes echoed back are read and dropped before the
    /// device's answer can arrive.
    /// </summary>
    public class StreamSerialPortInfrared : Stream
    {
        private readonly SerialPort _serialPort;

        public StreamSerialPortInfrared(SerialPort serialPort)
        {
            _serialPort = serialPort ?? throw new ArgumentNullException(nameof(serialPort));
        }

        public override bool CanRead => false;

        public override bool CanSeek => false;

        public override bool CanWrite => true;

        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _serialPort.Write(buffer, offset, count);

            // Wait until the bytes have left the send buffer, then for the time they need on the
            // line (10 bits per byte), and drop their echo from the receive buffer.
            while (_serialPort.BytesToWrite > 0)
            {
                Thread.Sleep(1);
            }

            var lineTimeMs = (int)Math.Ceiling(count * 10 * 1000.0 / _serialPort.BaudRate);
            Thread.Sleep(lineTimeMs + 1);
            _serialPort.DiscardInBuffer();
        }

        public override void Flush()
        {
            _serialPort.BaseStream.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
