using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Alrinia.Tests.Seven
{
    /// <summary>
    /// Loopback connection between the code under test (Client) and a stand-in Seven device
    /// (Device side). The device side frames by the link rules: start byte 0xA5, payload length
    /// (16 bit, low byte first), payload, CRC-16/CCITT-FALSE over everything before it (low byte first).
    /// </summary>
    internal sealed class SevenLink : IDisposable
    {
        private readonly TcpClient _client;
        private readonly TcpClient _device;

        public NetworkStream Client { get; }

        public NetworkStream Device { get; }

        public SevenLink()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _client = new TcpClient();
            _client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            _device = listener.AcceptTcpClient();
            listener.Stop();
            Client = _client.GetStream();
            Device = _device.GetStream();
        }

        /// <summary>Device hangs up after this long without a request.</summary>
        public int DeviceIdleTimeoutMs
        {
            set => _device.ReceiveTimeout = value;
        }

        /// <summary>Next frame's payload; null once the client is gone or silent past the idle timeout.</summary>
        public byte[] ReadFrame()
        {
            try
            {
                int start;
                while ((start = Device.ReadByte()) != 0xA5)
                {
                    if (start < 0) return null;
                }

                var header = new byte[] { 0xA5, 0, 0 };
                ReadExactly(header, 1, 2);
                var length = header[1] | header[2] << 8;
                var frame = new byte[3 + length + 2];
                Array.Copy(header, frame, 3);
                ReadExactly(frame, 3, length + 2);
                var crc = Crc(frame, frame.Length - 2);
                if (frame[frame.Length - 2] != (byte)crc || frame[frame.Length - 1] != (byte)(crc >> 8))
                {
                    throw new InvalidDataException("request frame with wrong CRC");
                }

                var payload = new byte[length];
                Array.Copy(frame, 3, payload, 0, length);
                return payload;
            }
            catch (IOException)
            {
                return null;
            }
        }

        public void WriteFrame(byte[] payload, bool wrongCrc = false, int cutBytes = 0)
        {
            var frame = new byte[3 + payload.Length + 2];
            frame[0] = 0xA5;
            frame[1] = (byte)payload.Length;
            frame[2] = (byte)(payload.Length >> 8);
            Array.Copy(payload, 0, frame, 3, payload.Length);
            var crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)(wrongCrc ? ~crc : crc);
            frame[frame.Length - 1] = (byte)(crc >> 8);
            Device.Write(frame, 0, frame.Length - cutBytes);
        }

        private void ReadExactly(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                var n = Device.Read(buffer, offset, count);
                if (n <= 0) throw new IOException("closed");
                offset += n;
                count -= n;
            }
        }

        private static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (var i = 0; i < length; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (var bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }

            return crc;
        }

        public void Dispose()
        {
            _device.Dispose();
            _client.Dispose();
        }
    }
}
