using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.IO.COM;
using System.IO.Ports;
using Alrinia.Common.Service.Renlanix.Setting;
using Alrinia.FX.App.Common.CS2.Core.Com;
using Alrinia.FX.App.Common.CS2.Core.Modbus.COM;
using System;

namespace Alrinia.FX.App.Common.CS2.Core.Modbus
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
    using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
    using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
    using Device = Alrinia.Common.Service.Renlanix.IO.Device;

    /// <summary>
    /// Class for modbus communication.
    /// </summary>
    public class ModbusComInterface : ModbusInterfaceBase, IComInterface
    {
        /// <summary>
        /// Setted channel of com port driver.
        /// </summary>
        private ComDriver _comDriver;
        /// <summary>
        /// Delay in milliseconds before each write, set in OpenPort from the baud rate.
        /// </summary>
        private int _waitTimeWriteRTU;

        /// <summary>
        /// The serial driver writes what it receives into this interface's input buffer.
        /// </summary>
        public ModbusComInterface()
        {
            ConnectionType = ConnectionType.ModbusCom;
            _comDriver = new ComDriver(DataInput);
        }
        #region public inherited properties

        /// <summary>
        /// Gets the settings for baudrate
        /// </summary>
        public Setting<int> SettingBaudrate { get; set; } = new Setting<int>(ApplicationConstants.Settings.BaudrateSetting, new List<int>() { 115200, 57600, 38400, 19200, 9600 }, 19200, new List<string>() { "[$=[Functions.General.SpeedBit]]/s" });

        /// <summary>
        /// Gets the settings for parity
        /// </summary>
        public Setting<Parity> SettingParity { get; set; } = new Setting<Parity>(ApplicationConstants.Settings.ParitySetting, new List<Parity>() { Parity.None, Parity.Even, Parity.Odd }, Parity.None);

        /// <summary>
        /// Gets the settings for stopBits
        /// </summary>
        public Setting<StopBits> SettingStopBits { get; set; } = new Setting<StopBits>(ApplicationConstants.Settings.StopBitSetting, new List<StopBits>() { StopBits.One, StopBits.Two, StopBits.None }, StopBits.None);
        #endregion

        protected sealed override ICollection<Adapter> NativeFindAdapters()
        {
            Collection<Adapter> adapters = new Collection<Adapter>();
            foreach (var adapter in ComDriver.GetAvailabAdapters(false))
            {
                adapters.Add(adapter);
            }
            return adapters;
        }

        public override Adapter CreateAdapter(string name)
        {
            return new Alrinia.Common.Service.Renlanix.IO.Adapter() { Name = name, Description = "MODBUS RTU", ConnectionType = ConnectionType };
        }

        protected override void NativeInitSettings()
        {
            Settings.Add(SettingBaudrate);
            Settings.Add(SettingParity);
            Settings.Add(SettingStopBits);
        }

        /// <summary>
        /// Closes the port that the shared driver has open.
        /// </summary>
        protected override void NativeDispose()
        {
            _comDriver.Close();
        }

        /// <summary>
        /// Discover actuators on the Modbus addresses 1 to 247
        /// or on the given addresses.
        /// </summary>
        /// <param name="addresses">If not null go through array and check the addresses. NOTE: Please attention that here the Modbus Address has to be used not MOVE Address give as parameter eg. 100 and not 199</param>
        protected override async Task NativeDiscoverDevicesAsync(string[] addresses = null)
        {
            Exception exception = null;
            await Task.Run(
                async () =>
                {
                    try
                    {
                        // Given addresses are tried in order; number and count are passed on for
                        // progress reporting.
                        if (addresses != null)
                        {
                            // network scan
                            for (var i = 0; (i < addresses.Length) && !IsDiscoveringStopped; i++)
                            {
                                await DiscoverAddr(addresses[i], i + 1, addresses.Length);
                            }
                        }
                        else
                        {
                            // single scan
                            await DiscoverAddr("247", 1, 247);
                            // Address 247 is probed first, then 1 to 246, so 247 calls are
                            // reported with positions 1 to 247.
                            for (int i = 1; (i <= 246) && !IsDiscoveringStopped; i++)
                            {
                                await DiscoverAddr(i.ToString(), i + 1, 247);
                            }
                        }
                        // The port is closed after a full scan; an exception skips this step.
                        await NativeDisconnectAsync();
                    }
                    catch (Exception ex)
                    {
                        // Errors raised after the scan was stopped are dropped and are not
                        // reported.
                        if (!IsDiscoveringStopped)
                        {
                            exception = ex;
                        }
                    }
                }).ConfigureAwait(false);
            if (exception != null)
            {
                ThrowMessage(exception.Message, false);
            }
        }

        /// <summary>
        /// Connect to device with the given address.
        /// </summary>
        /// <param name="devAddr">Modbus Address of device which schould discover. NOTE: Please attention that here the Modbus Address has to be given and not MOVE Address eg. 100 and not 199.</param>
        /// <param name="number">Position in list of given count if list not null.</param>
        /// <param name="count">Length of address list if list not null.</param>
        private async Task DiscoverAddr(string devAddr, int number, int count)
        {
            string deviceName = "-";
            // NativeConnectAsync uses CancellationToken.None here, so only IsDiscoveringStopped
            // ends its retries.
            var isFound = await NativeConnectAsync(devAddr, CancellationToken.None);
            // The default name is overwritten with the register text only when that text has
            // printable characters.
            deviceName = SoftwareTexts.Device + " " + devAddr;
            Device device = new Device() { Address = devAddr, Name = deviceName, ConnectionType = ConnectionType.Serial };
            device.DiscoveringStatus = (isFound) ? EDiscoveringStatus.Found : EDiscoveringStatus.NotFound;
            if (isFound)
            {
                // get device name
                // ctrl:0000:0433 PlainText 24 bytes (word-align)
                var nameData = await NativeReadRegisterAsync(device, 3165, ModbusRegisterType.HoldingRegister);
                device.Name = GetStringFromResponse(nameData, device.Name);
            }
            HandleDeviceDiscovery(device, count, number);
        }

        private string GetStringFromResponse(byte[] data, string defaultString, int offset = 3)
        {
            var filteredPlaintextBytes = new List<byte>();
            if (data != null)
            {
                // Skips the address, function code and byte count at the start of the reply; only
                // printable ASCII from 32 to 126 is kept, so padding and any trailing CRC bytes
                // outside that range drop out.
                for (int i = offset; i < data.Length; i++)
                {
                    if ((data[i] >= 32) && (data[i] <= 126))
                    {
                        filteredPlaintextBytes.Add(data[i]);
                    }
                }
            }
            if (filteredPlaintextBytes.Count == 0)
            {
                return defaultString;
            }

            return Encoding.ASCII.GetString(filteredPlaintextBytes.ToArray());
        }

        /// <summary>
        /// Connect to device with the given address.
        /// </summary>
        /// <param name="devAddr">Modbus Address of a montaic actuator. NOTE: Please attention that here the Modbus Address has to be used not MOVE eg. 100 and not 199.</param>
        protected override async Task<bool> NativeConnectAsync(string devAddr, CancellationToken cancellationToken)
        {
            if (OpenPort() == false)
            {
                return false;
            }
            // The address must fit in a byte, 0 to 255, for the first byte of the telegram.
            if (!byte.TryParse(devAddr, out var moveAddr))
            {
                ThrowMessage("Connection: Wrong Address = " + devAddr, false);
                return false;
            }

            // Function 0x08 diagnostics request with data 0xAABB; the last two zero bytes are
            // filled with the CRC by SendTelegram.
            byte[] telegram = new byte[] { moveAddr, 0x08, 0x00, 0x00, 0xAA, 0xBB, 0x00, 0x00 };

            var timeout = SettingConnectTimeout.Value;
            var isFound = false;
            // A failed or throwing try counts as one attempt; the loop ends on the first reply of
            // at least eight bytes.
            for (int i = 0; i < SettingMaxConnectTries.Value && !IsDiscoveringStopped; i++)
            {
                try
                {
                    var recdata = await SendTelegram(telegram, 0x08, timeout);
                    isFound = ((recdata != null) && (recdata.Length >= 8));
                }
                catch (Exception)
                {
                    continue;
                }
                if (isFound)
                {
                    break;
                }
            }
            DebugWriteLine("Gerät " + (isFound ? "" : "nicht") + " gefunden", 1);
            // Clears leftover bytes so the next request does not read part of this reply.
            ClearBuffer();

            return isFound;
        }

        protected override async Task<bool> NativeDisconnectAsync()
        {
            _comDriver.Close();
            return await base.NativeDisconnectAsync();
        }

        /// <summary>
        /// Opens the port with the current settings.
        /// </summary>
        private bool OpenPort()
        {
            if (_comDriver.IsOpen)
            {
                return true;
            }
            var adapter = SettingAdapter.Value;
            int baudrate = SettingBaudrate.Value;
            Parity parity = SettingParity.Value;
            StopBits stopBits = SettingStopBits.Value;
            // Above 19200 baud the pause before a write is 2 ms, otherwise 6 ms.
            _waitTimeWriteRTU = baudrate > 19200 ? 2 : 6;
            var isOpen = _comDriver.Open(adapter.Name, baudrate, parity, stopBits, 3000, 3000, false);

            if (!isOpen)
            {
                ThrowMessage("Can't open channel of port adapter: " + adapter.Name, false);
            }

            return isOpen;
        }

        protected override async Task<bool> ModbusWriteAsync(byte[] data)
        {
            // The pause before the write spaces this frame from the last traffic on the line.
            PreciseDateTime.Wait(_waitTimeWriteRTU);
            return _comDriver.WriteData(data);
        }

        protected override void NativeClearOutputBuffer()
        {
            _comDriver.ClearOutputBuffer();
        }

        protected override void NativeClearInputBuffer()
        {
            _comDriver.ClearInputBuffer();
            ModbusDataInput.Clear();
        }

        /// <summary>
        /// Send a Telegram via Serial interface without reconnecting when error occoured.
        /// Link error correction procedure is started when communication error occurs.
        /// Use this procedure when sending function code 08 channel 0x00 AA 0x00 0x00 -> to check
        /// if device is present and active.
        /// </summary>
        /// <param name="telegram">With DeviceAddress (DevAdr) and CRC-lo and CRC-hi bytes. The whole command.</param>
        /// <param name="responseSize">If responseSize is not null server wait for this amount data before timeout.</param>
        /// <param name="timeout">For each character.</param>
        private async Task<byte[]> SendTelegram(byte[] telegram, int responseSize, int timeout)
        {
            // The telegram must reserve its last two bytes for the CRC, which are written in
            // place.
            InsertCrc(telegram);
            await ModbusWriteAsync(telegram);
            // receive answer
            byte[] receivedData;
            if (responseSize > 0)
            {
                // The caller fixes the reply length; a reply that is short or late comes back
                // shorter or null as ReadModbusInput returns it.
                receivedData = ReadModbusInput(responseSize, timeout);
            }
            else
            {
                // First only bytes until number of bytes are received.
                receivedData = ReadModbusInput(3, timeout);
                if ((receivedData == null) || (receivedData.Length != 3))
                {
                    return null;
                }
                // The third byte is the data byte count; two more bytes are read for the CRC, so a
                // count of 4 reads 6 more bytes.
                responseSize = receivedData[2] + 2;
                byte[] dataRest = ReadModbusInput(responseSize, timeout);
                // A short tail gives null rather than a partial frame.
                if ((dataRest == null) || (dataRest.Length != responseSize))
                {
                    return null;
                }
                byte[] joined = new byte[receivedData.Length + dataRest.Length];
                Array.Copy(receivedData, 0, joined, 0, receivedData.Length);
                Array.Copy(dataRest, 0, joined, receivedData.Length, dataRest.Length);
                receivedData = joined;
            }
            return receivedData;
        }
    }
}
