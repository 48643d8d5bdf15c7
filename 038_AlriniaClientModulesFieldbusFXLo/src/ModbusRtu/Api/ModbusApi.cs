using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api
{
    /// <summary>
    /// Modbus application layer shared by RTU and TCP: builds the request PDUs of the services the
    /// fieldbus uses and checks the responses (function code, exception response, length). The
    /// transport (RTU frame with CRC, TCP frame with MBAP header) is given by the derived class.
    /// Register and coil numbers are the 0-based protocol addresses.
    /// </summary>
    public abstract class ModbusApi : IDisposable
    {
        protected const byte FunctionReadHoldingRegisters = 0x03;
        protected const byte FunctionReadInputRegisters = 0x04;
        protected const byte FunctionWriteSingleRegister = 0x06;
        protected const byte FunctionDiagnostics = 0x08;
        protected const byte FunctionWriteMultipleCoils = 0x0F;
        protected const byte FunctionWriteMultipleRegisters = 0x10;
        protected const byte FunctionReportServerId = 0x11;

        private readonly object _lock = new object();

        /// <summary>
        /// Object the log lines are written for (the fieldbus).
        /// </summary>
        protected object LogObject { get; }

        /// <summary>
        /// Time in ms to wait for a response.
        /// </summary>
        public int ResponseTimeout { get; set; } = 1000;

        /// <summary>
        /// Time of the last response received from a device.
        /// </summary>
        public DateTime LastTransmissionTime { get; protected set; } = DateTime.MinValue;

        protected ModbusApi(object logObject)
        {
            LogObject = logObject;
        }

        public abstract void Disconnect();

        public virtual void Dispose()
        {
            Disconnect();
        }

        /// <summary>
        /// Sends the PDU to the device address and returns the response PDU (function code first),
        /// null if no valid response came within the timeout.
        /// </summary>
        protected abstract byte[] Transceive(byte addr, byte[] pdu, int timeout);

        /// <summary>
        /// Reads one holding register (function 3).
        /// </summary>
        public byte[] ReadParameter(byte addr, int register)
        {
            return ReadRegisters(addr, FunctionReadHoldingRegisters, register, 1, ResponseTimeout);
        }

        /// <summary>
        /// Reads one input register (function 4).
        /// </summary>
        public byte[] ReadProcessData(byte addr, int register)
        {
            return ReadRegisters(addr, FunctionReadInputRegisters, register, 1, ResponseTimeout);
        }

        /// <summary>
        /// Reads count input registers (function 4); two bytes per register, high byte first.
        /// </summary>
        public byte[] ReadInput(byte addr, int register, int count, int timeout)
        {
            return ReadRegisters(addr, FunctionReadInputRegisters, register, count, timeout);
        }

        /// <summary>
        /// Writes one register (function 6) with the two bytes of value; the device echoes the request.
        /// </summary>
        public bool WriteSingleOutput(byte addr, int register, byte[] value)
        {
            var pdu = new byte[] { FunctionWriteSingleRegister, (byte)(register >> 8), (byte)register, value[0], value[1] };
            var response = Request(addr, pdu, ResponseTimeout, true);
            return response != null && IsEqual(response, pdu);
        }

        /// <summary>
        /// Writes the data to consecutive registers (function 16), two bytes per register; an odd
        /// length is padded with 0.
        /// </summary>
        public bool WriteOutput(byte addr, int register, byte[] data)
        {
            int count = (data.Length + 1) / 2;
            var pdu = new byte[6 + count * 2];
            pdu[0] = FunctionWriteMultipleRegisters;
            pdu[1] = (byte)(register >> 8);
            pdu[2] = (byte)register;
            pdu[3] = (byte)(count >> 8);
            pdu[4] = (byte)count;
            pdu[5] = (byte)(count * 2);
            Buffer.BlockCopy(data, 0, pdu, 6, data.Length);
            var response = Request(addr, pdu, ResponseTimeout, true);
            return response != null && response.Length >= 5 && IsEqual(response, pdu, 5);
        }

        /// <summary>
        /// Writes count coils (function 15) from the bits of values, first coil in bit 0 of byte 0.
        /// </summary>
        public bool WriteMultipleCoils(byte addr, int startAddress, int count, byte[] values)
        {
            int byteCount = (count + 7) / 8;
            var pdu = new byte[6 + byteCount];
            pdu[0] = FunctionWriteMultipleCoils;
            pdu[1] = (byte)(startAddress >> 8);
            pdu[2] = (byte)startAddress;
            pdu[3] = (byte)(count >> 8);
            pdu[4] = (byte)count;
            pdu[5] = (byte)byteCount;
            Buffer.BlockCopy(values, 0, pdu, 6, Math.Min(values.Length, byteCount));
            var response = Request(addr, pdu, ResponseTimeout, true);
            return response != null && response.Length >= 5 && IsEqual(response, pdu, 5);
        }

        /// <summary>
        /// Keeps the connection alive with a diagnostics echo (function 8, sub-function 0); true as
        /// soon as one of the tries is echoed.
        /// </summary>
        public Task<bool> WriteKeepAlive(byte addr, int retries, int timeout)
        {
            return Task.Run(() =>
            {
                var pdu = new byte[] { FunctionDiagnostics, 0x00, 0x00, 0xA5, 0x5A };
                for (int i = 0; i < Math.Max(retries, 1); i++)
                {
                    var response = Request(addr, pdu, timeout, true);
                    if (response != null && IsEqual(response, pdu))
                        return true;
                }
                return false;
            });
        }

        /// <summary>
        /// Report Server ID (function 17): returns the server id data behind the byte count.
        /// </summary>
        public byte[] ReadReportServerId(byte addr)
        {
            var response = Request(addr, new[] { FunctionReportServerId }, ResponseTimeout, true);
            if (response == null || response.Length < 2 || response.Length < 2 + response[1])
                return null;
            var data = new byte[response[1]];
            Buffer.BlockCopy(response, 2, data, 0, data.Length);
            return data;
        }

        /// <summary>
        /// Tunnels a request given as device address followed by the PDU, and returns the response
        /// in the same form. With checkResponse an exception response or another function code
        /// gives null; without it the response is returned as received.
        /// </summary>
        public Task<byte[]> WriteRequestAndReadResponseAsync(byte[] request, int timeout, bool checkResponse)
        {
            return Task.Run(() =>
            {
                if (request == null || request.Length < 2)
                    return null;
                var pdu = new byte[request.Length - 1];
                Buffer.BlockCopy(request, 1, pdu, 0, pdu.Length);
                var response = Request(request[0], pdu, timeout, checkResponse);
                if (response == null)
                    return null;
                var result = new byte[response.Length + 1];
                result[0] = request[0];
                Buffer.BlockCopy(response, 0, result, 1, response.Length);
                return result;
            });
        }

        /// <summary>
        /// True if the device answers a diagnostics request at all; an exception response also
        /// shows that the device is there.
        /// </summary>
        protected bool IsDeviceResponding(byte addr, int retries, int timeout)
        {
            var pdu = new byte[] { FunctionDiagnostics, 0x00, 0x00, 0xA5, 0x5A };
            for (int i = 0; i < Math.Max(retries, 1); i++)
            {
                var response = Request(addr, pdu, timeout, false);
                if (response != null && (response[0] & 0x7F) == FunctionDiagnostics)
                    return true;
            }
            return false;
        }

        private byte[] ReadRegisters(byte addr, byte function, int register, int count, int timeout)
        {
            var pdu = new byte[] { function, (byte)(register >> 8), (byte)register, (byte)(count >> 8), (byte)count };
            var response = Request(addr, pdu, timeout, true);
            if (response == null)
                return null;
            if (response.Length < 2 || response[1] != count * 2 || response.Length < 2 + response[1])
            {
                Logger.WriteError(LogObject, ErrorId.Response_Invalid, $"Modbus: wrong byte count in response of function {function}");
                return null;
            }
            var data = new byte[response[1]];
            Buffer.BlockCopy(response, 2, data, 0, data.Length);
            return data;
        }

        /// <summary>
        /// One request/response under a lock, so requests of several tasks do not interleave.
        /// </summary>
        private byte[] Request(byte addr, byte[] pdu, int timeout, bool checkResponse)
        {
            byte[] response;
            lock (_lock)
            {
                response = Transceive(addr, pdu, timeout);
            }
            if (response == null || response.Length == 0)
            {
                Logger.WriteError(LogObject, ErrorId.Timeout, $"Modbus: no response of device {addr} to function {pdu[0]}");
                return null;
            }
            LastTransmissionTime = DateTime.Now;
            if (!checkResponse)
                return response;
            if (response[0] == (pdu[0] | 0x80))
            {
                Logger.WriteError(LogObject, ErrorId.ResponseError, $"Modbus: device {addr} exception code {(response.Length > 1 ? response[1] : 0)} to function {pdu[0]}");
                return null;
            }
            if (response[0] != pdu[0])
            {
                Logger.WriteError(LogObject, ErrorId.Response_Invalid, $"Modbus: device {addr} answered function {response[0]} to function {pdu[0]}");
                return null;
            }
            return response;
        }

        private static bool IsEqual(byte[] a, byte[] b, int count = -1)
        {
            if (count < 0)
            {
                if (a.Length != b.Length)
                    return false;
                count = a.Length;
            }
            for (int i = 0; i < count; i++)
                if (a[i] != b[i])
                    return false;
            return true;
        }
    }
}
