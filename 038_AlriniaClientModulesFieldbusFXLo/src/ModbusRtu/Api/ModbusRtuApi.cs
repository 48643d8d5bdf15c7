using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api
{
    /// <summary>
    /// Modbus RTU over a COM port: frame = address, PDU, CRC-16 (low byte first). The response is
    /// complete when the length its function code implies has arrived (unknown functions: after
    /// 20 ms of silence).
    /// </summary>
    public class ModbusRtuApi : ModbusApi
    {
        private const int SilenceMs = 20;
        private readonly ComDriver _comDriver;
        private readonly ManualResetEventSlim _dataReceived = new ManualResetEventSlim(false);

        public string PortName { get; private set; }

        public ModbusRtuApi(object logObject, string portName) : base(logObject)
        {
            PortName = portName;
            _comDriver = new ComDriver(logObject, () => _dataReceived.Set());
        }

        /// <summary>
        /// Opens the port (again, if it is closed) and checks that the device answers.
        /// </summary>
        public bool Connect(string portName, byte deviceAddr, int baudrate, int parity, int stopBits, int retries = 3, int timeout = 100)
        {
            if (!IsPortOpen || portName != PortName)
            {
                Disconnect();
                PortName = portName;
                if (!OpenPort(portName, baudrate, (Parity)parity, (StopBits)stopBits))
                    return false;
            }
            return IsDeviceResponding(deviceAddr, retries, timeout);
        }

        public override void Disconnect()
        {
            _comDriver.Close();
        }

        protected virtual bool IsPortOpen => _comDriver.IsOpen;

        protected virtual bool OpenPort(string portName, int baudrate, Parity parity, StopBits stopBits)
        {
            return _comDriver.Open(portName, baudrate, parity, stopBits);
        }

        protected virtual bool WriteFrame(byte[] frame)
        {
            return _comDriver.WriteData(frame);
        }

        protected virtual byte[] ReadAvailable()
        {
            return _comDriver.GetData(256);
        }

        protected virtual void DiscardInput()
        {
            _comDriver.ClearInputBuffer();
        }

        protected override byte[] Transceive(byte addr, byte[] pdu, int timeout)
        {
            var frame = new byte[pdu.Length + 3];
            frame[0] = addr;
            Buffer.BlockCopy(pdu, 0, frame, 1, pdu.Length);
            ushort crc = Crc16(frame, 0, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);

            DiscardInput();
            _dataReceived.Reset();
            if (!WriteFrame(frame))
                return null;

            var rx = new List<byte>();
            var sw = Stopwatch.StartNew();
            long lastRx = 0;
            while (sw.ElapsedMilliseconds < timeout)
            {
                var chunk = ReadAvailable();
                if (chunk != null && chunk.Length > 0)
                {
                    rx.AddRange(chunk);
                    lastRx = sw.ElapsedMilliseconds;
                    int expected = ExpectedLength(rx);
                    if (expected > 0 && rx.Count >= expected)
                        break;
                    continue;
                }
                if (rx.Count > 0 && ExpectedLength(rx) < 0 && sw.ElapsedMilliseconds - lastRx >= SilenceMs)
                    break;
                _dataReceived.Wait(5);
                _dataReceived.Reset();
            }
            return CheckFrame(addr, rx);
        }

        /// <summary>
        /// Frame length the function code implies, 0 while too few bytes are there to tell, -1 for
        /// functions of unknown length.
        /// </summary>
        private static int ExpectedLength(List<byte> rx)
        {
            if (rx.Count < 2)
                return 0;
            byte function = rx[1];
            if ((function & 0x80) != 0)
                return 5;
            switch (function)
            {
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x04:
                case 0x11:
                    return rx.Count < 3 ? 0 : 5 + rx[2];
                case 0x05:
                case 0x06:
                case 0x08:
                case 0x0F:
                case 0x10:
                    return 8;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the PDU of a response frame from the addressed device with a correct CRC, else
        /// null.
        /// </summary>
        private byte[] CheckFrame(byte addr, List<byte> rx)
        {
            if (rx.Count < 4)
                return null;
            var frame = rx.ToArray();
            ushort crc = Crc16(frame, 0, frame.Length - 2);
            if (frame[frame.Length - 2] != (byte)crc || frame[frame.Length - 1] != (byte)(crc >> 8))
            {
                Logger.WriteError(LogObject, ErrorId.InvalidData, $"Modbus RTU: CRC error in response {BitConverter.ToString(frame)}");
                return null;
            }
            if (frame[0] != addr)
            {
                Logger.WriteError(LogObject, ErrorId.Response_Invalid, $"Modbus RTU: response from address {frame[0]} instead of {addr}");
                return null;
            }
            var pdu = new byte[frame.Length - 3];
            Buffer.BlockCopy(frame, 1, pdu, 0, pdu.Length);
            return pdu;
        }

        /// <summary>
        /// Modbus CRC-16 (polynomial 0xA001 reflected, start 0xFFFF).
        /// </summary>
        public static ushort Crc16(byte[] data, int offset, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
