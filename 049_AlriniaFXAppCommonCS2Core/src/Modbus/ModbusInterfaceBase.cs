using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;
using System;
using System.Threading.Tasks;

namespace Alrinia.FX.App.Common.CS2.Core.Modbus
{
    /// <summary>
    /// Carries Alrinia telegrams over Modbus. A telegram is written with function 16 (write
    /// multiple registers) to the tunnel register, and the answer is fetched with function 3 (read
    /// holding register) from the same register; the device answers with the byte count followed
    /// by the Alrinia answer, which goes to the interface's input. Frames are handled in RTU layout
    /// (address, PDU, CRC low byte first); over TCP the two CRC bytes are left as room (zero) and
    /// the driver drops them. The derived class moves the bytes (ModbusWriteAsync) and fills
    /// ModbusDataInput with what the device answers.
    /// </summary>
    public abstract class ModbusInterfaceBase : IoInterface
    {
        protected const byte FunctionReadHoldingRegisters = 0x03;
        protected const byte FunctionWriteMultipleRegisters = 0x10;

        /// <summary>
        /// Holding register through which Alrinia telegrams are written and their answers read.
        /// </summary>
        protected const int TunnelRegister = 1501;

        /// <summary>
        /// Answer to function 16: address, function, register, register count and CRC.
        /// </summary>
        private const int WriteResponseLength = 8;

        protected ModbusInterfaceBase()
        {
            ModbusDataInput = new DataBuffer(Id) { IgnoreTimeoutException = true };
        }

        /// <summary>
        /// Raw Modbus answers of the device, before the Alrinia answer is cut out of them.
        /// </summary>
        protected DataBuffer ModbusDataInput { get; }

        /// <summary>
        /// True where the frames travel over TCP and so carry no CRC of their own.
        /// </summary>
        protected virtual bool IsTcp => false;

        /// <summary>
        /// Sends one Modbus frame (RTU layout) and leaves the device's answer in ModbusDataInput.
        /// </summary>
        protected abstract Task<bool> ModbusWriteAsync(byte[] data);

        /// <summary>
        /// Waits for size bytes of Modbus answer. A late or short answer gives null instead of an
        /// exception.
        /// </summary>
        protected byte[] ReadModbusInput(int size, int timeout)
        {
            return ModbusDataInput.WaitForDataAndGet(size, timeout);
        }

        /// <summary>
        /// Writes the Modbus CRC of all bytes before the last two into these two bytes, low byte
        /// first.
        /// </summary>
        protected static void InsertCrc(byte[] telegram)
        {
            var length = telegram.Length - 2;
            var crc = CrcCalc.Calculate(telegram, length);
            telegram[length] = (byte)crc;
            telegram[length + 1] = (byte)(crc >> 8);
        }

        protected virtual byte[] GetModbusTelegram(byte deviceAddr, byte[] alriniaTelegram)
        {
            return GetModbusTelegram(deviceAddr, alriniaTelegram, !IsTcp);
        }

        /// <summary>
        /// Function 16 frame to the tunnel register holding the Alrinia telegram, two bytes per
        /// register; an odd length is padded with one zero byte. With withCrc the CRC is written
        /// into the last two bytes, otherwise they stay zero as room.
        /// </summary>
        protected byte[] GetModbusTelegram(byte deviceAddr, byte[] alriniaTelegram, bool withCrc)
        {
            var dataLength = alriniaTelegram.Length + (alriniaTelegram.Length % 2);
            var registerCount = dataLength / 2;

            var telegram = new byte[7 + dataLength + 2];
            telegram[0] = deviceAddr;
            telegram[1] = FunctionWriteMultipleRegisters;
            telegram[2] = Hi(TunnelRegister);
            telegram[3] = Lo(TunnelRegister);
            telegram[4] = Hi(registerCount);
            telegram[5] = Lo(registerCount);
            telegram[6] = (byte)dataLength;
            Array.Copy(alriniaTelegram, 0, telegram, 7, alriniaTelegram.Length);

            if (withCrc)
            {
                InsertCrc(telegram);
            }

            return telegram;
        }

        /// <summary>
        /// The telegram goes to the current device.
        /// </summary>
        protected override async Task NativeWriteAsync(byte[] data)
        {
            await SendRequestResponse(data);
        }

        /// <summary>
        /// Writes the Alrinia telegram to the current device, waits for the write confirmation,
        /// then fetches the answer and puts the Alrinia part into the input. With
        /// ignoreResponseLength an answer shorter than its byte count is taken as it came. Returns
        /// false, after ThrowMessage, on a wrong address, a missing or wrong confirmation or answer,
        /// and on a Modbus exception answer.
        /// </summary>
        protected virtual async Task<bool> SendRequestResponse(byte[] mtd, bool ignoreResponseLength = false)
        {
            var devAddr = CurrentDevice?.Address;
            if (!byte.TryParse(devAddr, out var deviceAddr))
            {
                ThrowMessage("Connection: Wrong Address = " + devAddr, false);
                return false;
            }

            var timeout = SettingReadTimeout.Value;
            NativeClearInputBuffer();

            await ModbusWriteAsync(GetModbusTelegram(deviceAddr, mtd));
            // The first three bytes tell a confirmation from an exception answer; the rest of the
            // confirmation (register, count, CRC) is then taken off the input.
            var confirmation = ReadModbusInput(3, timeout);
            if (!IsAnswerTo(confirmation, FunctionWriteMultipleRegisters))
            {
                return false;
            }

            if (ReadModbusInput(WriteResponseLength - 3, timeout) == null)
            {
                ThrowMessage("Timeout beim Lesen der Schreib-Bestaetigung", false);
                return false;
            }

            // Optional pause before the answer is asked for; zero or less means none.
            if (SettingTunnelDelay.Value > 0)
            {
                await Task.Delay(SettingTunnelDelay.Value);
            }

            var request = new byte[] { deviceAddr, FunctionReadHoldingRegisters, Hi(TunnelRegister), Lo(TunnelRegister), 0x00, 0x01, 0x00, 0x00 };
            if (!IsTcp)
            {
                InsertCrc(request);
            }

            await ModbusWriteAsync(request);

            // Address, function and byte count first; the count tells how much follows before the CRC.
            var head = ReadModbusInput(3, timeout);
            if (!IsAnswerTo(head, FunctionReadHoldingRegisters))
            {
                return false;
            }

            var count = head[2];
            var rest = ReadModbusInput(count + 2, timeout);
            if (rest == null && ignoreResponseLength)
            {
                rest = ModbusDataInput.Get(-1) ?? new byte[0];
            }

            if (rest == null)
            {
                ThrowMessage($"Timeout beim Lesen der Antwort (erwartet {count} byte)", false);
                return false;
            }

            var alriniaResponse = new byte[Math.Min(count, rest.Length)];
            Array.Copy(rest, 0, alriniaResponse, 0, alriniaResponse.Length);
            CopyToDataInput(alriniaResponse);
            return true;
        }

        /// <summary>
        /// Reads one register of the given type from the device and returns the whole answer
        /// (address, function, byte count, data, CRC), or null without an answer.
        /// </summary>
        protected override async Task<byte[]> NativeReadRegisterAsync(Device device, int registerAddr, ModbusRegisterType registerTyp)
        {
            if (!byte.TryParse(device?.Address, out var deviceAddr))
            {
                ThrowMessage("Connection: Wrong Address = " + device?.Address, false);
                return null;
            }

            var timeout = SettingReadTimeout.Value;
            var function = (byte)registerTyp;
            var request = new byte[] { deviceAddr, function, Hi(registerAddr), Lo(registerAddr), 0x00, 0x01, 0x00, 0x00 };
            if (!IsTcp)
            {
                InsertCrc(request);
            }

            NativeClearInputBuffer();
            await ModbusWriteAsync(request);

            var head = ReadModbusInput(3, timeout);
            if (head == null || head[1] != function)
            {
                return null;
            }

            var rest = ReadModbusInput(head[2] + 2, timeout);
            if (rest == null)
            {
                return null;
            }

            var answer = new byte[head.Length + rest.Length];
            Array.Copy(head, 0, answer, 0, head.Length);
            Array.Copy(rest, 0, answer, head.Length, rest.Length);
            return answer;
        }

        /// <summary>
        /// The port itself is closed by the derived class; what is left of the Modbus input is
        /// dropped.
        /// </summary>
        protected override Task<bool> NativeDisconnectAsync()
        {
            ModbusDataInput.Clear();
            return Task.FromResult(true);
        }

        private bool IsAnswerTo(byte[] answer, byte function)
        {
            if (answer == null || answer.Length < 2)
            {
                ThrowMessage($"Timeout: keine Antwort auf Funktion {function}", false);
                return false;
            }

            if (answer[1] == (function | 0x80))
            {
                ThrowMessage($"Modbus-Ausnahme {(answer.Length > 2 ? answer[2] : 0)} auf Funktion {function}", false);
                return false;
            }

            if (answer[1] != function)
            {
                ThrowMessage($"Falsche Funktion {answer[1]} in der Antwort auf Funktion {function}", false);
                return false;
            }

            return true;
        }
    }
}
