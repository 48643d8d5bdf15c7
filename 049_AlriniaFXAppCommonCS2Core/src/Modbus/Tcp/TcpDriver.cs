using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;

namespace Alrinia.FX.App.Common.CS2.Core.Modbus.Tcp
{
    /// <summary>
    /// Modbus TCP client on one socket. Telegrams are handed in and out in RTU layout (unit id,
    /// PDU, two CRC bytes), so the Modbus interfaces build and parse the same frames as on the
    /// serial line: on writing the MBAP header (transaction id, protocol 0, length) replaces the
    /// RTU framing, on reading each received frame is turned back into RTU layout with its CRC.
    /// </summary>
    public class TcpDriver
    {
        private const int MbapHeaderLength = 7;

        private readonly TcpClient _client;
        private readonly NetworkStream _stream;

        public bool EnableExtendedDebug { get; set; }

        public bool Connected => _client != null && _client.Connected;

        /// <summary>
        /// Connects at once; Connected tells whether one of the tries succeeded within the connect
        /// timeout. The response timeout (ms) bounds every read.
        /// </summary>
        public TcpDriver(string host, ushort port, int connectTimeout, int connectTries, bool noDelay, ushort responseTimeout)
        {
            for (var i = 0; i < Math.Max(connectTries, 1); i++)
            {
                var client = new TcpClient { NoDelay = noDelay };
                try
                {
                    if (client.ConnectAsync(host, port).Wait(connectTimeout) && client.Connected)
                    {
                        _client = client;
                        break;
                    }
                }
                catch (Exception)
                {
                    // a refused or unreachable host counts as one failed try
                }

                client.Dispose();
            }

            if (_client != null)
            {
                _stream = _client.GetStream();
                _stream.ReadTimeout = responseTimeout;
            }
        }

        /// <summary>
        /// True while the peer has not closed the socket: a readable socket without pending bytes
        /// means the connection was closed.
        /// </summary>
        public bool CheckConnectionStatus()
        {
            if (!Connected)
            {
                return false;
            }

            try
            {
                return !(_client.Client.Poll(0, SelectMode.SelectRead) && _client.Client.Available == 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool CheckIfDataExist()
        {
            return Connected && _client.Available > 0;
        }

        /// <summary>
        /// Sends the RTU-layout telegram as one Modbus TCP frame with the given transaction id.
        /// Without withCrc the last two bytes are only the room an RTU frame keeps for its CRC and
        /// are left off; with withCrc they belong to the payload (a tunneled RTU frame) and are sent.
        /// </summary>
        public void WriteTcpData(ushort telegramId, byte[] data, bool withCrc)
        {
            var length = withCrc ? data.Length : data.Length - 2;
            var frame = new byte[6 + length];
            frame[0] = (byte)(telegramId >> 8);
            frame[1] = (byte)telegramId;
            frame[2] = 0;
            frame[3] = 0;
            frame[4] = (byte)(length >> 8);
            frame[5] = (byte)length;
            Array.Copy(data, 0, frame, 6, length);

            _stream.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// Reads frames until the one with the given transaction id has arrived and returns all of
        /// them, each in RTU layout, one after the other. Frames of earlier requests that were sent
        /// without reading come first. Null when nothing arrived within the response timeout.
        /// </summary>
        public byte[] ReadTcpData(ushort telegramId)
        {
            var result = new List<byte>();
            try
            {
                while (true)
                {
                    var header = ReadExactly(MbapHeaderLength);
                    var id = (ushort)((header[0] << 8) | header[1]);
                    var length = (header[4] << 8) | header[5];
                    // The length counts the unit id, which is already part of the header.
                    var pdu = ReadExactly(length - 1);

                    var rtu = new byte[length + 2];
                    rtu[0] = header[6];
                    Array.Copy(pdu, 0, rtu, 1, pdu.Length);
                    var crc = CrcCalc.Calculate(rtu, length);
                    rtu[length] = (byte)crc;
                    rtu[length + 1] = (byte)(crc >> 8);
                    result.AddRange(rtu);

                    if (id == telegramId)
                    {
                        break;
                    }
                }
            }
            catch (IOException)
            {
                // timeout or closed socket: what was read so far is the answer
            }

            return result.Count > 0 ? result.ToArray() : null;
        }

        public void Disconnect()
        {
            _stream?.Dispose();
            _client?.Close();
        }

        private byte[] ReadExactly(int size)
        {
            var buffer = new byte[size];
            var read = 0;
            while (read < size)
            {
                var n = _stream.Read(buffer, read, size - read);
                if (n == 0)
                {
                    throw new IOException("Connection closed by the device");
                }

                read += n;
            }

            return buffer;
        }
    }
}
