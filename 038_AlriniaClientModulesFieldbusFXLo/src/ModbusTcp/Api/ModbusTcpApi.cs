using System;
using System.IO;
using System.Net.Sockets;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusTcp.Api
{
    /// <summary>
    /// Modbus TCP: each PDU goes behind an MBAP header (transaction id, protocol id 0, length of
    /// unit id plus PDU, unit id; big-endian). The device address is the unit id.
    /// </summary>
    public class ModbusTcpApi : ModbusApi
    {
        private TcpClient _client;
        private NetworkStream _stream;
        private ushort _transactionId;

        public string IpAddress { get; private set; }
        public uint Port { get; private set; }

        public ModbusTcpApi(object logObject, string ipAddress, uint port) : base(logObject)
        {
            IpAddress = ipAddress;
            Port = port;
        }

        /// <summary>
        /// Connects (again, if not connected or the address changed) and checks that the unit
        /// answers.
        /// </summary>
        public bool Connect(string deviceAddr, string ipAddress, uint port, int retries = 3, int timeout = 1000)
        {
            if (!byte.TryParse(deviceAddr, out byte unitId))
                return false;
            if (_client == null || !_client.Connected || ipAddress != IpAddress || port != Port)
            {
                Disconnect();
                IpAddress = ipAddress;
                Port = port;
                try
                {
                    _client = new TcpClient();
                    if (!_client.ConnectAsync(ipAddress, (int)port).Wait(timeout))
                    {
                        Logger.WriteError(LogObject, ErrorId.CreateConnectionFailed, $"Modbus TCP: no connection to {ipAddress}:{port}");
                        Disconnect();
                        return false;
                    }
                    _stream = _client.GetStream();
                }
                catch (Exception ex)
                {
                    Logger.WriteError(LogObject, ErrorId.CreateConnectionFailed, $"Modbus TCP: connection to {ipAddress}:{port} failed: {ex.GetBaseException().Message}");
                    Disconnect();
                    return false;
                }
            }
            return IsDeviceResponding(unitId, retries, timeout);
        }

        public override void Disconnect()
        {
            _stream?.Dispose();
            _stream = null;
            _client?.Dispose();
            _client = null;
        }

        protected override byte[] Transceive(byte addr, byte[] pdu, int timeout)
        {
            if (_stream == null)
            {
                Logger.WriteError(LogObject, ErrorId.NotConnected, "Modbus TCP: not connected");
                return null;
            }
            ushort transactionId = ++_transactionId;
            var frame = new byte[7 + pdu.Length];
            frame[0] = (byte)(transactionId >> 8);
            frame[1] = (byte)transactionId;
            frame[4] = (byte)((pdu.Length + 1) >> 8);
            frame[5] = (byte)(pdu.Length + 1);
            frame[6] = addr;
            Buffer.BlockCopy(pdu, 0, frame, 7, pdu.Length);
            try
            {
                _stream.ReadTimeout = timeout;
                _stream.Write(frame, 0, frame.Length);
                while (true)
                {
                    var header = ReadExact(7);
                    int length = (header[4] << 8) | header[5];
                    if (length < 2)
                        throw new IOException($"invalid MBAP length {length}");
                    var response = ReadExact(length - 1);
                    ushort responseId = (ushort)((header[0] << 8) | header[1]);
                    // A late response of an earlier request is skipped.
                    if (responseId != transactionId)
                        continue;
                    if (header[2] != 0 || header[3] != 0 || header[6] != addr)
                    {
                        Logger.WriteError(LogObject, ErrorId.Response_Invalid, $"Modbus TCP: invalid MBAP header {BitConverter.ToString(header)}");
                        return null;
                    }
                    return response;
                }
            }
            catch (IOException ex) when (ex.InnerException is SocketException se && se.SocketErrorCode == SocketError.TimedOut)
            {
                // The connection stays; a late response is skipped by its transaction id.
                Logger.WriteError(LogObject, ErrorId.Timeout, "Modbus TCP: " + ex.Message);
                return null;
            }
            catch (Exception ex)
            {
                Logger.WriteError(LogObject, ErrorId.CommunicationError, "Modbus TCP: " + ex.Message);
                Disconnect();
                return null;
            }
        }

        private byte[] ReadExact(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new IOException("connection closed by the device");
                read += n;
            }
            return buffer;
        }
    }
}
