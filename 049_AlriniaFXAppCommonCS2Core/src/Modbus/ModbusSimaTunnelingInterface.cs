/*
 * Finds and talks to field devices that are reached through one Modbus TCP connection and
 * addressed by an instance number from 1 to 4. Each device's own Modbus telegram, with its CRC, is
 * wrapped in a function 43 frame for its instance. Discovery opens the link and checks each
 * instance through register 801. It then reads a live list from register 1024 onward, a device
 * type from register 1300 onward and an info block per device, and hands SimaDevice objects to
 * HandleDeviceDiscovery. Every exchange goes write, then TcpReadData into _tcpPortBuffer, then
 * ReadInput to take and empty that buffer, so exchanges must not overlap. Device addresses travel
 * as the string "instance-address", which the read, write and connect paths parse back.
 */
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Setting;
using Alrinia.FX.App.Common.CS2.Core.Modbus.Tcp;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ConnectionType = Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection.ConnectionType;
using Device = Alrinia.Common.Service.Renlanix.IO.Device;

namespace Alrinia.FX.App.Common.CS2.Core.Modbus
{

    /// <summary>
    /// Uses TCP framing with the port from SettingPortnumber, and reports discovery progress
    /// through Progress.
    /// </summary>
    public class ModbusSimaTunnelingInterface : ModbusInterfaceBase
    {
        /// <summary>
        /// Raised by UpdateProgress with a whole percentage computed against _progressTotal;
        /// listeners get no user state.
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> Progress;

        /// <summary>
        /// Added to Settings by NativeInitSettings and read each time CreateTcpDriver builds a new
        /// driver, so a change takes effect at the next connect. 502 is the standard Modbus TCP
        /// port.
        /// </summary>
        public Setting<int> SettingPortnumber { get; set; } = new Setting<int>
        {
            Name = "Portnumber",
            Description = "TCP-Port",
            DefaultValue = 502
        };
        protected override bool IsTcp => true;

        public ModbusSimaTunnelingInterface()
        {
            ConnectionType = ConnectionType.SimaTunneling;
        }

        /// <summary>
        /// Replaced by every call to CreateTcpDriver. CreateConnectionToSima keeps it only while it
        /// reports connected and also passes CheckConnectionStatus.
        /// </summary>
        private TcpDriver TcpPort { get; set; }

        /// <summary>
        /// Denominator for progress percentages: four instances times the number of addresses
        /// scanned, set at the start of each discovery run.
        /// </summary>
        private int _progressTotal;

        /// <summary>
        /// Recreated for each discovery run and checked only between scan steps, so a cancel takes
        /// effect at the next step, not inside a pending exchange.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Holds the discovery task so NativeStopDiscoverDevices can wait on it; cleared at the
        /// start of each run.
        /// </summary>
        private readonly IList<Task> _discoveryTaskList = new List<Task>();

        /// <summary>
        /// Number of live-list registers read per request in a full scan, giving block starts 1,
        /// 21, 41 … 241; DiscoverSimaAddr shortens the last block.
        /// </summary>
        private const int _discoveryStepSize = 20;

        /// <summary>
        /// Highest unit address Modbus allows; a full scan covers live-list entries 1 to 247 for
        /// each instance.
        /// </summary>
        private const int HighestModbusAddr = 247;

        /// <summary>
        /// These four fields carry one device's info block from CreateSimaDevice to
        /// DiscoverSimaAddr, which reads them right after the call, so device creations must not
        /// interleave.
        /// </summary>
        private string _deviceTag = "";
        /// <summary>
        /// Receives every byte TcpReadData gets from the driver; ReadInput hands the bytes over and
        /// empties it.
        /// </summary>
        private readonly List<byte> _tcpPortBuffer = new List<byte>();
        private string _serialNo = "";
        private string _orderNo = "";
        private string _fwVersion = "";

        public override Adapter CreateAdapter(String name)
        {
            // The connection type comes from the base class property, which the constructor sets
            // to SimaTunneling.
            return new Adapter { Name = name, Description = "SIMA", ConnectionType = base.ConnectionType };
        }

        /// <summary>
        /// Makes the port setting part of the settings collection alongside those of the base
        /// class.
        /// </summary>
        protected override void NativeInitSettings()
        {
            Settings.Add(SettingPortnumber);
        }

        /// <summary>
        /// Offers exactly one adapter, with a fixed host name; CreateTcpDriver later uses the
        /// adapter's Name as the host to connect to.
        /// </summary>
        protected override ICollection<Adapter> NativeFindAdapters()
        {

            Collection<Adapter> adapterList = new Collection<Adapter>();
            var anAdapter = new Adapter { Name = "10.110.33.240", Description = "SIMA", ConnectionType = ConnectionType.SimaTunneling };
            adapterList.Add(anAdapter);
            return adapterList;
        }

        /// <summary>
        /// Throws instead of returning when no TCP link can be made, so callers see a failed
        /// connection as an exception before any scanning starts.
        /// </summary>
        protected override async Task NativeDiscoverDevicesAsync(string[] addresses = null)
        {
            if (!CreateConnectionToSima())
            {
                throw new InvalidOperationException("Could not create connection to SIMA");
            }

            await DiscoverSimaDevicesAsync(addresses);
        }

        /// <summary>
        /// Reuses the current driver only when it is connected and its status check also passes;
        /// otherwise a new driver is built and its connected state is returned.
        /// </summary>
        public bool CreateConnectionToSima()
        {
            if (TcpPort != null && TcpPort.Connected && TcpPort.CheckConnectionStatus())
            {
                return true;
            }

            return CreateTcpDriver();

        }

        /// <summary>
        /// Runs the four-instance scan on the thread pool and records the task so a stop request
        /// can wait for it; the caller's await still completes only when the scan ends.
        /// </summary>
        private async Task DiscoverSimaDevicesAsync(string[] addresses = null)
        {

            CreateCancellationToken();
            _discoveryTaskList.Clear();

            var discoverySimaDevicesTask = Task.Run(async () =>
            {
                ClearInputStream();

                // only four modbus instance possible
                if (addresses != null)
                {
                    // Example: addresses {"3","7","12"} give 4 × 3 = 12 steps; a full scan gives 4
                    // × 247 = 988.
                    _progressTotal = 4 * addresses.Length;
                }
                else
                {
                    _progressTotal = 4 * HighestModbusAddr;
                }

                for (byte simaInstance = 1; simaInstance <= 4; simaInstance++)
                {
                    if (_cancellationTokenSource.IsCancellationRequested)
                        break;
                    // An inactive instance reports the progress point where its own range begins,
                    // with modbusAddr 0. Example: skipping instance 2 in a full scan gives (1 ×
                    // 247 + 0) × 100 / 988 = 25 percent.
                    if (!(await IsSimaInstanceActive(simaInstance)))
                    {
                        var range = (addresses != null) ? addresses.Length : HighestModbusAddr;
                        UpdateProgress(simaInstance, 0, range);
                        continue;
                    }

                    DebugWriteLine($"Sima Instance {simaInstance} is active!");

                    await DiscoverSimaInstanceDevices(simaInstance, addresses);
                }
            });

            _discoveryTaskList.Add(discoverySimaDevicesTask);
            await discoverySimaDevicesTask;
        }

        /// <summary>
        /// Disposes the previous source before replacing it, so each discovery run starts with an
        /// uncancelled token.
        /// </summary>
        private void CreateCancellationToken()
        {
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Switches the instance's network first. It then either probes each given address one
        /// register at a time or reads the live list in blocks of _discoveryStepSize.
        /// </summary>
        private async Task DiscoverSimaInstanceDevices(byte simaInstance, string[] addresses = null)
        {
            await RedundancySwitchOver(simaInstance);

            if (addresses != null)
            {
                for (var id = 0; id < addresses.Length; id++)
                {
                    if (_cancellationTokenSource.IsCancellationRequested)
                        break;

                    // Entries that are not integers are skipped without advancing progress.
                    if (!int.TryParse(addresses[id], out int address)) continue;
                    // The address is used as the live-list index with a step size of one, so the
                    // register read is 1024 + address − 1.
                    await DiscoverSimaAddr(address, simaInstance, 1);

                    var range = addresses.Length;
                    UpdateProgress(simaInstance, id + 1, range);
                }
            }
            else
            {
                //scan all possible addresses
                for (var scanAddress = 1; scanAddress <= HighestModbusAddr; scanAddress += _discoveryStepSize)
                {

                    if (_cancellationTokenSource.IsCancellationRequested)
                        break;

                    await DiscoverSimaAddr(scanAddress, simaInstance, _discoveryStepSize);
                    // Progress is reported as the start of the next block. Example: after the
                    // block at 1, instance 1 reports 21 × 100 / 988 = 2 percent.
                    UpdateProgress(simaInstance, scanAddress + _discoveryStepSize, HighestModbusAddr);
                }
            }
        }

        /// <summary>
        /// Reads register 801 of the instance. When bit 0x02 of its low byte is set, it writes 1 to
        /// holding register 520 and waits ten seconds before scanning goes on.
        /// </summary>
        private async Task RedundancySwitchOver(byte simaInstance)
        {
            //set network if not already set
            byte[] activeNetworkCoil = CreateReadInputRequest(simaInstance, 801, 1); //read input
            // Sent without CRC, with the reply read into _tcpPortBuffer for ReadInput to take.
            await ModbusWriteAsync(activeNetworkCoil, false, false);
            var readBytes = ReadInput();

            //First set active network to "B"
            if (readBytes.Length > 4 && (readBytes[4] & 0x02) > 0)
            {
                byte[] requestModbusAddressRegisters = CreateWriteHoldingRegister(simaInstance, 520, new int[] { 1 });
                await ModbusWriteAsync(requestModbusAddressRegisters, false);
                await Task.Delay(10000);
            }
        }

        /// <summary>
        /// Maps a position within one instance to an overall percentage: (instance − 1) × range +
        /// modbusAddr, times 100, integer-divided by _progressTotal. Example: instance 3, address
        /// 41, range 247 gives (494 + 41) × 100 / 988 = 54.
        /// </summary>
        private void UpdateProgress(byte simaInstance, int modbusAddr, int range)
        {
            int progressRelativeToRange;
            if (simaInstance - 1 > 0)
            {
                progressRelativeToRange = (simaInstance - 1) * range + modbusAddr;
            }
            else
            {
                progressRelativeToRange = modbusAddr;
            }
            var relativeProgress = (progressRelativeToRange * 100) / _progressTotal;
            InvokeProgress(new ProgressChangedEventArgs(relativeProgress, null));
        }

        /// <summary>
        /// Sends the device telegram tunneled to its network without waiting for an answer. It then
        /// sends a second tunneled request with telegram id 1 to fetch the answer. The Alrinia
        /// telegram is cut out of that reply and handed on through CopyToDataInput. Returns false
        /// when CurrentDevice is not a SimaDevice or the reply is too short. Both buffers are
        /// cleared on every path that gets past the device check.
        /// </summary>
        protected override async Task<bool> SendRequestResponse(byte[] mtd, bool ignoreResponseLength = false)
        {
            // Tracks the result only; both buffers are cleared whatever its value.
            var ok = true;

            // mtd: modbus telegramm für das Gerät
            var simaDevice = CurrentDevice as SimaDevice;

            if (simaDevice == null)
            {
                return false;
            }

            // transceive data
            byte[] mbRequestForData = new byte[]
            {
                0, 3, //wTransactionIdentifier
                5, 0xdd, //wProtocolIdentifier
                0x00, 0x01, //wLength
                0, 0
            };

            mbRequestForData = CreateDeviceTunnelingTelegram(simaDevice, mbRequestForData);
            // The device telegram is built by the GetModbusTelegram override below and then
            // wrapped in a function 43 frame for the device's instance.
            var tmpMtd = GetModbusTelegram(simaDevice.DeviceAddr, mtd);
            tmpMtd = CreateTunnelingTelegramm(simaDevice.SimaInstanceId, tmpMtd);

            // skipReading is true, so nothing is read here; only the later write with telegram id
            // 1 collects an answer.
            await ModbusWriteAsync(tmpMtd, true, true);

            var numberOfAttempts = 0;
            // SettingTunnelDelay puts a pause between sending the device telegram and fetching its
            // answer; zero or a negative value skips it.
            if (SettingTunnelDelay.Value > 0)
            {
                await Task.Delay(SettingTunnelDelay.Value);
            }

            var success = await ModbusWriteAsync(mbRequestForData, true, false, 1);

            var rd = ReadInput();
            if (rd.Length < 8)
            {
                ok = false;
                ThrowMessage($"Timeout beim Lesen der Anforderungs-Bestätigung (nur {rd.Length} byte)");
            }
            else
            {
                while (!success && numberOfAttempts < 3)
                {
                    numberOfAttempts++;
                    success = await ModbusWriteAsync(mbRequestForData, true, false);
                    DebugWriteLine($"Error while writing modbus request, retry => {numberOfAttempts}");
                }

                // im Data-Byte die Länge des auszutauschenden Datagrammes
                // und mit INDEX+2 auf dessen Beginn positionieren
                byte len = rd[4];
                // Example of the offsets: rd[4] = 10 puts the confirmation telegram at index 17,
                // and its own length byte sits at rd[21].
                var index = len + 5 + 2;

                // im Datenblock die Länge des Confirmation-Telegrammes
                if (rd.Length <= index + 4 || rd.Length < index + rd[index + 4] + 5 + 2)
                {
                    ok = false;
                    ThrowMessage($"Ungültige Länge in der Antwort ({rd.Length} byte)");
                }
                else
                {
                    // The copy length is that length byte plus seven. Example: rd[21] = 20 copies
                    // 27 bytes from index 17, and GetAlriniaTelegramFromSimaTunneling then keeps
                    // bytes 8 to 22, which is 15 bytes.
                    len = rd[index + 4];
                    byte[] alriniaResponseData = new byte[len + 2 + 5];
                    Array.Copy(rd, index, alriniaResponseData, 0, (len + 5 + 2));
                    CopyToDataInput(GetAlriniaTelegramFromSimaTunneling(alriniaResponseData));
                }
            }

            // Drains any data still pending at the driver, so the next exchange does not read
            // leftovers of this one.
            NativeClearInputBuffer();
            NativeClearOutputBuffer();
            return ok;
        }

        /// <summary>
        /// Returns a copy of all bytes gathered so far and empties the buffer; when nothing arrived
        /// the result is an empty array, not null.
        /// </summary>
        private byte[] ReadInput()
        {
            var outputBuffer = _tcpPortBuffer.ToArray();
            _tcpPortBuffer.Clear();
            return outputBuffer;
        }

        /// <summary>
        /// Keeps what lies between an 8-byte header and 4 trailing bytes. Null or fewer than 12
        /// bytes give null, and exactly 12 bytes give an empty array.
        /// </summary>
        private byte[] GetAlriniaTelegramFromSimaTunneling(byte[] modbusTelegram)
        {
            if (modbusTelegram == null || modbusTelegram.Length < 12)
            {
                return null;
            }

            var alriniaResponceTelegram = new byte[modbusTelegram.Length - 12];
            Array.Copy(modbusTelegram, 8, alriniaResponceTelegram, 0, alriniaResponceTelegram.Length);
            return alriniaResponceTelegram;
        }

        /// <summary>
        /// Reads stepSize live-list registers starting at 1024 + liveListIndex − 1. Each nonzero
        /// value is a device address, which is checked for its type, read for its info block and
        /// reported as a SimaDevice.
        /// </summary>
        private async Task DiscoverSimaAddr(int liveListIndex, byte simaInstance, int stepSize)
        {
            var deviceTypeStartRegister = 1024;
            if (liveListIndex > 1)
            {
                deviceTypeStartRegister += liveListIndex - 1;
            }

            var allDevicesAddrEnd = liveListIndex + stepSize;

            // Shortens the last block so it ends at entry 247. Example: index 241 with step 20
            // gives end 261, 14 missing, step 20 − 14 + 1 = 7, reading registers 1264 to 1270 for
            // entries 241 to 247.
            if (allDevicesAddrEnd > HighestModbusAddr)
            {
                var missingAddresses = allDevicesAddrEnd - HighestModbusAddr;
                // adjust stepSize
                stepSize -= missingAddresses;
                stepSize += 1; //offset for device addre 2 if live list index is 1
            }

            byte[] requestDeviceId = CreateReadInputRequest(simaInstance, deviceTypeStartRegister, stepSize);

            await ModbusWriteAsync(requestDeviceId, false);
            var readBuffer = ReadInput();
            if ((readBuffer == null) || (readBuffer.Length < 7))
            {
                ClearInputStream();
                return;
            }

            // The byte count must equal two bytes per requested register; any other reply drops
            // the whole block.
            if (readBuffer[2] != (stepSize * 2))
            {
                ClearInputStream();
                return;
            }

            IList<int> registerValues = GetRegisterFromTelegram(readBuffer);
            DebugWriteLine($"Info: liveListIndex = {liveListIndex}, simaInstance = {simaInstance}, registerValuesCount = {registerValues.Count()}");

            for (int deviceIndex = 0; deviceIndex < registerValues.Count(); deviceIndex++)
            {
                var deviceAddr = registerValues[deviceIndex];

                if (deviceAddr == 0) continue;

                ClearInputStream();

                var deviceTypeRegisterId = 1300;
                // Position in the live list. Example: block start 21 with offset 4 is entry 25,
                // whose type sits in register 1324.
                var simaDeviceIndex = liveListIndex + deviceIndex;
                if (simaDeviceIndex > 1)
                {
                    deviceTypeRegisterId += simaDeviceIndex - 1;
                }

                byte[] requestDeviceType = CreateReadInputRequest(simaInstance, deviceTypeRegisterId);

                await ModbusWriteAsync(requestDeviceType, false);

                readBuffer = ReadInput();
                if ((readBuffer == null) || (readBuffer.Length < 7))
                {
                    ClearInputStream();
                    continue;
                }

                // Low byte of the single type register.
                var total = readBuffer[4];
                // device type fix
                if (total == 9)
                {
                    // Type code 9 is turned into 10 before mapping, so both codes give the same
                    // product type.
                    total = 10;
                }

                DebugWriteLine($"Device type {total}");

                var productType = GetProductType(total); //ProductType

                // Only these three product types become devices; any other type is skipped.
                if (productType != ProductType.AC2 && productType != ProductType.PROFOX && productType != ProductType.TIGRON)
                {
                    DebugWriteLine($"Device type not supported {total}");
                    ClearInputStream();
                    continue;
                }

                ClearInputStream();

                //read serial and order no
                //drive characteristics info
                var simaDeviceCreated = await CreateSimaDevice(simaInstance, (byte)deviceAddr);
                // False means the info request got fewer than 9 bytes; that address is then
                // skipped.
                if (!simaDeviceCreated)
                {
                    DebugWriteLine($"Could not create device {deviceAddr}");
                    ClearInputStream();
                    continue;
                }

                // Live-list position, at most 247, so it fits in a byte.
                var deviceId = (byte)simaDeviceIndex;

                ClearInputStream();

                // Without a tag from the info block, the name falls back to "Network <instance> -
                // Dev <address>", for example "Network 2 - Dev 15".
                var description = "-";
                if (!string.IsNullOrEmpty(_deviceTag))
                    description = _deviceTag;
                else
                {
                    description = "Network " + simaInstance + " - Dev " + deviceAddr;
                }

                // Address uses the "instance-address" form that NativeReadRegister,
                // NativeWriteRegisterAsync and IsAddressValidByFilter parse back.
                Device device = new SimaDevice()
                {
                    SimaInstanceId = simaInstance,
                    DeviceAddr = (byte)deviceAddr,
                    ProductType = productType,
                    Address = simaInstance + "-" + deviceAddr,
                    Name = description,
                    ConnectionType = ConnectionType.SimaTunneling,
                    OrderNo = _orderNo,
                    SerialNo = _serialNo,
                    FwVersion = _fwVersion,
                    Position = deviceId,
                    DiscoveringStatus = EDiscoveringStatus.Discovered
                };
                HandleDeviceDiscovery(device);
            }
        }

        /// <summary>
        /// Skips the first three bytes and the last two of the reply, and keeps each odd payload
        /// byte, the low byte of each big-endian register. Example: a 45-byte reply with byte count
        /// 40 yields 20 values. High bytes are dropped, so only values up to 255 come through.
        /// </summary>
        private IList<int> GetRegisterFromTelegram(byte[] receivedData)
        {
            IList<int> registerValues = new List<int>();

            var bytesFramePayload = new byte[receivedData.Length - 5];
            Array.Copy(receivedData, 3, bytesFramePayload, 0, bytesFramePayload.Length);

            for (int i = 0; i < bytesFramePayload.Length; i++)
            {
                if ((i % 2) != 0)
                {
                    registerValues.Add(bytesFramePayload[i]);
                }
            }

            return registerValues;
        }

        protected override byte[] GetModbusTelegram(byte deviceAddr, byte[] alriniaTelegram)
        {
            return GetModbusTelegram(deviceAddr, alriniaTelegram, true);
        }

        /// <summary>
        /// Casts the raw byte to eDeviceType and maps it with SimaExtensions.GetProductType.
        /// </summary>
        private ProductType GetProductType(byte deviceType)
        {
            return SimaExtensions.GetProductType((eDeviceType)deviceType);
        }

        /// <summary>
        /// Sends function 0x11 to the device through the tunnel. When the reply has at least 92
        /// bytes, it reads four ASCII fields at fixed offsets: order number 18 bytes at 28,
        /// firmware 13 at 46, tag 20 at 59, serial 13 at 79. NUL characters are removed and
        /// whitespace trimmed. Replies of 9 to 91 bytes still return true, with the fields left
        /// empty.
        /// </summary>
        private async Task<bool> CreateSimaDevice(byte simaInstance, byte deviceAddress)
        {
            // Reset first, so a device without an info block never inherits the previous device's
            // values.
            _deviceTag = "";
            _serialNo = "";
            _orderNo = "";
            _fwVersion = "";

            byte[] mtd = new byte[]
            {
                deviceAddress,
                0x11,
                0x00,
                0x00,
            };

            InsertCrc(mtd);

            // The 4-byte telegram becomes a 9-byte frame: instance, 43, 16, two length bytes, then
            // the telegram.
            var telegram = CreateTunnelingTelegramm(simaInstance, mtd);
            DebugWriteLine($"==> XXX: Addr = {deviceAddress}");

            await ModbusWriteAsync(telegram, true);
            var readBuffer = ReadInput();

            if ((readBuffer == null) || (readBuffer.Length < 9))
            {
                ClearInputStream();
                return false;
            }

            if (readBuffer.Length >= 92)
            {
                var orderNoBytes = new byte[20];
                Array.Copy(readBuffer, 28, orderNoBytes, 0, (18));
                _orderNo = Encoding.ASCII.GetString(orderNoBytes).Replace("\0", "").Trim();

                var fwVersionNoBytes = new byte[20];
                Array.Copy(readBuffer, 46, fwVersionNoBytes, 0, (13));
                _fwVersion = Encoding.ASCII.GetString(fwVersionNoBytes).Replace("\0", "").Trim();

                var deviceTag = new byte[20];
                Array.Copy(readBuffer, 59, deviceTag, 0, (20));
                _deviceTag = Encoding.ASCII.GetString(deviceTag).Replace("\0", "").Trim();

                var serialNoBytes = new byte[20];
                Array.Copy(readBuffer, 79, serialNoBytes, 0, (13));
                _serialNo = Encoding.ASCII.GetString(serialNoBytes).Replace("\0", "").Trim();
            }

            ClearInputStream();
            return true;
        }

        /// <summary>
        /// Reads register 801 of the instance and takes bit 0x04 of its low byte as the active
        /// flag; a reply under 7 bytes counts as inactive.
        /// </summary>
        private async Task<bool> IsSimaInstanceActive(byte simaInstance)
        {
            const int registerAddress = 801;
            var request = CreateReadInputRequest(simaInstance, registerAddress, 1);

            await ModbusWriteAsync(request, false);
            var readBuffer = ReadInput();
            if ((readBuffer == null) || (readBuffer.Length < 7))
            {
                ClearInputStream();
                return false;
            }

            var inputFlags = readBuffer[4] & 0x04;
            ClearInputStream();

            return inputFlags > 0;
        }

        /// <summary>
        /// Modbus function 4 request: unit id, function, then start register and count as two bytes
        /// each, followed by two zero bytes.
        /// </summary>
        private byte[] CreateReadInputRequest(byte slaveId, int registerId, int numberOfRegisters = 1)
        {
            return new byte[]
            {
                slaveId,
                4,
                IoInterface.Hi(registerId),
                IoInterface.Lo(registerId),
                IoInterface.Hi(numberOfRegisters),
                IoInterface.Lo(numberOfRegisters),
                0,
                0
            };
        }

        /// <summary>
        /// Modbus function 16 request from 16-bit values: each value becomes two bytes, the byte
        /// count is twice the number of values, and two zero bytes close the frame. Example:
        /// register 520 with {1} yields 11 bytes, with count 1 and byte count 2.
        /// </summary>
        private byte[] CreateWriteHoldingRegister(byte slaveId, int registerId, int[] registerValues)
        {
            var numberOfRegisters = registerValues.Length;

            var tlg = new List<byte>()
            {
                slaveId,
                16,
                IoInterface.Hi(registerId),
                IoInterface.Lo(registerId),
                IoInterface.Hi(numberOfRegisters),
                IoInterface.Lo(numberOfRegisters),
                (byte)(numberOfRegisters * 2)
            };

            registerValues.ForEach(x => { tlg.AddRange(new[] { IoInterface.Hi(x), IoInterface.Lo(x) }); });

            tlg.AddRange(new byte[2]);

            return tlg.ToArray();
        }

        /// <summary>
        /// An odd number of bytes is padded with one zero byte. The register count is half the
        /// padded length, and the byte count field is the padded length. Example: 3 bytes become 4,
        /// sent as 2 registers with byte count 4. Array.Resize assigns a new array to the
        /// parameter, so the caller's array stays as it was.
        /// </summary>
        private byte[] CreateWriteHoldingRegister(byte slaveId, int registerId, byte[] registerValues)
        {
            var numberOfRegisters = registerValues.Length;
            if (numberOfRegisters % 2 != 0)
            {
                numberOfRegisters += 1;
                Array.Resize(ref registerValues, numberOfRegisters);
            }

            ushort numberOfRegistersShort = (ushort)(numberOfRegisters / 2);

            var tlg = new List<byte>()
            {
                slaveId,
                16,
                IoInterface.Hi(registerId),
                IoInterface.Lo(registerId),
                IoInterface.Hi(numberOfRegistersShort),
                IoInterface.Lo(numberOfRegistersShort),
                (byte)numberOfRegisters
            };

            registerValues.ForEach(x => { tlg.Add(x); });

            tlg.AddRange(new byte[2]);

            return tlg.ToArray();
        }

        /// <summary>
        /// Always builds a new driver, then probes the device with ConnectAsync; a failed probe
        /// disconnects the driver again.
        /// </summary>
        protected override async Task<bool> NativeConnectAsync(string devAddr, CancellationToken cancellationToken)
        {
            DebugWriteLine("NativeConnectAsync");
            if (!CreateTcpDriver()) return false;
            bool isAccessible = await ConnectAsync(devAddr);
            if (!isAccessible)
            {
                TcpPort?.Disconnect();
            }

            return isAccessible;
        }

        /// <summary>
        /// With an empty filter every address passes. Otherwise the address must start with one
        /// digit, a dash and one to three digits, and the device part must equal a filter entry as
        /// text. Example: "2-15" passes filter {"15"}, but "2-015" does not.
        /// </summary>
        protected override bool IsAddressValidByFilter(string address)
        {

            if (AddressFilter.Count == 0) return true;
            Regex regSimaAddr = new Regex(@"^(\d{1})-(\d{1,3})");
            if (!regSimaAddr.IsMatch(address)) return false;
            var deviceAddressGroup = regSimaAddr.Match(address).Groups;
            if (deviceAddressGroup.Count < 3) return false;
            var devAddrGrp = deviceAddressGroup[2];
            return AddressFilter.Any(x => x.Equals(devAddrGrp.Value));
        }

        /// <summary>
        /// Host is the current adapter's Name, the port comes from SettingPortnumber, and the read
        /// timeout is cast to ushort. The result is whatever the new driver reports as its
        /// connected state.
        /// </summary>
        private bool CreateTcpDriver()
        {
            var hostIp = GetCurrentAdapter().Name;
            var portNumber = SettingPortnumber.Value;
            var responseTimeout = (ushort)SettingReadTimeout.Value;
            DebugWriteLine($"TunnelDelay = {SettingTunnelDelay.Value}");
            TcpPort = new TcpDriver(hostIp, (ushort)portNumber, SettingConnectTimeout.Value, 1, true, responseTimeout) { EnableExtendedDebug = EnableExtendedDebug };
            return TcpPort.Connected;
        }

        /// <summary>
        /// Sends Modbus function 8 with sub-function 0 and data 0xAABB through the tunnel, up to
        /// SettingMaxConnectTries times. Any reply of at least 8 bytes counts as found. With zero
        /// or fewer tries, nothing is sent and the result is false.
        /// </summary>
        private async Task<bool> ConnectAsync(string devAddr)
        {
            DebugWriteLine("ConnectAsync..");
            byte[] mtd =
            {
                0x00,
                0x08,
                0x00,
                0x00,
                0xAA,
                0xBB,
                0x00,
                0x00,
            };

            // Parses devAddr and writes the device address into byte 0 of mtd before the CRC goes
            // in.
            var telegram = CreateDeviceTunnelingTelegram(devAddr, mtd);

            var timeout = SettingConnectTimeout.Value;
            var retries = SettingMaxConnectTries.Value;
            var isFound = false;

            // A failed attempt is simply tried again, up to the retry count.
            for (int i = 0; i < retries; i++)
            {
                try
                {
                    ClearBuffer();
                    byte[] alriniaTelegram = await SendTelegram(telegram, 8, timeout);
                    isFound = (alriniaTelegram != null && alriniaTelegram.Length >= 8);
                }
                catch (Exception)
                {
                    continue;
                }

                if (isFound)
                {
                    DebugWriteLine("Gerät gefunden " + isFound + " ");
                    break;
                }
            }

            DebugWriteLine("Gerät " + (isFound ? "" : "nicht") + " gefunden");
            ClearBuffer();
            return isFound;
        }

        /// <summary>
        /// Parses "instance-address", so "2-15" gives instance 2 and device 15. It overwrites
        /// data[0] with the device address, inserts the CRC and wraps the result, changing the
        /// caller's array in place. On a malformed address it reports through ThrowMessage and
        /// returns null.
        /// </summary>
        private byte[] CreateDeviceTunnelingTelegram(string devAddr, byte[] data)
        {
            var arr = devAddr.Split('-');
            if (arr.Length != 2)
            {
                ThrowMessage($"Connection: Wrong SIMA Device Address = {devAddr}");
                return null;
            }

            if (!byte.TryParse(arr[1], out byte deviceAddress))
            {
                ThrowMessage($"Connection: Wrong Address = {devAddr}");
                return null;
            }

            if (!byte.TryParse(arr[0], out byte simaInstance))
            {
                ThrowMessage($"Connection: Wrong Address = {devAddr}");
                return null;
            }

            data[0] = deviceAddress;
            InsertCrc(data);

            return CreateTunnelingTelegramm(simaInstance, data);
        }

        /// <summary>
        /// Takes instance and address straight from the device, so unlike the string overload there
        /// is no parsing step that can fail.
        /// </summary>
        private byte[] CreateDeviceTunnelingTelegram(SimaDevice device, byte[] data)
        {
            data[0] = device.DeviceAddr;
            InsertCrc(data);

            return CreateTunnelingTelegramm(device.SimaInstanceId, data);
        }

        /// <summary>
        /// Takes instance and device address from device.Address and stores the parsed instance
        /// back on the device. It then sends a function 16 write of the bytes through the tunnel;
        /// the result tells whether a reply came back.
        /// </summary>
        protected override async Task<bool> NativeWriteRegisterAsync(Device device, string registerTyp, int registerAddr, byte[] values)
        {
            var d = device as SimaDevice;

            if (d == null) return false;

            var devAddr = device.Address;
            var arr = devAddr.Split('-');

            if (arr.Length != 2)
            {
                ThrowMessage($"Connection: Wrong SIMA Device Address = {devAddr}");
                return false;
            }

            if (!byte.TryParse(arr[1], out byte deviceAddress))
            {
                ThrowMessage($"Connection: Wrong Address = {devAddr}");
                return false;
            }

            if (!byte.TryParse(arr[0], out byte simaInstance))
            {
                ThrowMessage($"Connection: Wrong Address = {devAddr}");
                return false;
            }

            d.SimaInstanceId = simaInstance;

            var telegram = CreateWriteHoldingRegister(deviceAddress, registerAddr, values);
            InsertCrc(telegram);
            var tunnelingTelegram = CreateTunnelingTelegramm(d.SimaInstanceId, telegram);
            return await ModbusWriteAsync(tunnelingTelegram, true);
        }

        /// <summary>
        /// Drops the TCP link before the base class disconnect runs.
        /// </summary>
        protected override async Task<bool> NativeDisconnectAsync()
        {
            NativeDispose();
            return await base.NativeDisconnectAsync();
        }

        protected override void NativeDispose()
        {
            TcpPort?.Disconnect();
        }

        /// <summary>
        /// Cancels the token and waits at most 15 seconds for the discovery task, then disposes the
        /// source; it returns true even if the task is still running.
        /// </summary>
        protected override async Task<bool> NativeStopDiscoverDevices()
        {
            if (!IsDiscovering)
            {
                return true;
            }

            _cancellationTokenSource.Cancel(false);

            Task.WaitAny(_discoveryTaskList.ToArray(), TimeSpan.FromSeconds(15));

            _cancellationTokenSource.Dispose();

            return true;
        }

        /// <summary>
        /// Base-class entry point; sends without CRC.
        /// </summary>
        protected override async Task<bool> ModbusWriteAsync(byte[] data)
        {
            DebugWriteLine("Write without crc");
            return await ModbusWriteAsync(data, false);
        }

        /// <summary>
        /// Writes the data, optionally with a CRC and a telegram id, and unless skipReading is set
        /// reads one reply for that id into _tcpPortBuffer. The result is false only when the read
        /// returned null; write and read errors propagate as exceptions.
        /// </summary>
        protected async Task<bool> ModbusWriteAsync(byte[] data, bool withCrc, bool skipReading = false, ushort tlgId = 0)
        {

            TcpWriteData(data, withCrc, tlgId);
            var ok = true;

            if (!skipReading)
            {
                ok = TcpReadData(false, tlgId);
            }

            return ok;
        }

        /// <summary>
        /// Builds a single-register read whose function code is the register type byte, using the
        /// device address parsed from device.Address and the instance stored on the device. It
        /// blocks on the send and makes up to two attempts, rethrowing the last exception when none
        /// succeeds.
        /// </summary>
        protected override byte[] NativeReadRegister(Device device, int registerAddr, ModbusRegisterType registerTyp)
        {
            var d = device as SimaDevice;
            if (d == null) return null;

            byte[] data = null;
            var regTyp = (byte)registerTyp;

            var devAddr = device.Address;
            var arr = devAddr.Split('-');
            if (arr.Length != 2)
            {
                ThrowMessage($"Connection: Wrong SIMA Device Address = {devAddr}");
                return null;
            }

            if (!byte.TryParse(arr[1], out byte deviceAddress))
            {
                ThrowMessage($"Connection: Wrong Address = {devAddr}");
                return null;
            }

            if (!byte.TryParse(arr[0], out byte simaInstance))
            {
                ThrowMessage($"Connection: Wrong Address = {devAddr}");
                return null;
            }

            Exception exception = null;
            var telegram = new byte[]
            {
                deviceAddress, //mtd
                regTyp,
                IoInterface.Hi(registerAddr),
                IoInterface.Lo(registerAddr),
                0x00,
                0x01,
                0x00,
                0x00,
            };

            InsertCrc(telegram);
            var tunnelingTelegram = CreateTunnelingTelegramm(d.SimaInstanceId, telegram);

            var retryCount = 2;
            while (retryCount > 0)
            {
                try
                {
                    Task<bool> resultFromTcp = ModbusWriteAsync(tunnelingTelegram, true);
                    resultFromTcp.Wait();
                    // The loop body runs at most once: it either returns the data or breaks out to
                    // the next attempt.
                    while (resultFromTcp.Result)
                    {
                        data = ReadInput();
                        if (data != null && data.Length < 5)
                        {
                            exception = new IOException("NativeReadHoldingRegisterAsync: not enough data received");
                            break;
                        }

                        // Example: data[4] = 6 requires at least 13 bytes. The inner telegram's
                        // length byte is data[7], and that many bytes from index 8 are returned.
                        var size = data[4];
                        var length = size + 5 + 2;
                        if (data != null && data.Length < length)
                        {
                            exception = new IOException("NativeReadHoldingRegisterAsync: not enough data received");
                            break;
                        }

                        if (data.Length < 8 || data.Length < 8 + data[7])
                        {
                            exception = new IOException("NativeReadHoldingRegisterAsync: not enough data received");
                            break;
                        }

                        size = data[7];
                        var intermediateData = new byte[size];
                        Array.Copy(data, 8, intermediateData, 0, size);
                        return intermediateData;
                    }
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
                finally
                {
                    retryCount--;
                }

                // Discards whatever the failed attempt left before trying again.
                ClearInputStream();
            }

            if (exception != null) throw exception;
            return null;
        }

        /// <summary>
        /// Frame layout: instance as unit id, function 43, type 16, payload length as two bytes,
        /// then the payload. Example: an 8-byte telegram gives a 13-byte frame.
        /// </summary>
        private byte[] CreateTunnelingTelegramm(byte simaInstance, byte[] outData)
        {
            var tlgList = new List<byte>()
            {
                simaInstance,
                43, //0x2b Encapsulated Interface (EIA/TIA-232 protocol)
                16 //0x10 MEI type: Add UUID, reserved
                //16  =>   OUTDATAAVAILABLE
            };

            var dataLen = outData.Length;
            tlgList.Add(IoInterface.Hi(dataLen));
            tlgList.Add(IoInterface.Lo(dataLen));
            tlgList.AddRange(outData);

            return tlgList.ToArray();
        }

        /// <summary>
        /// Input that arrives outside an exchange is both buffered and passed on through
        /// CopyToDataInput.
        /// </summary>
        protected override void NativeCheckForInput(object sender, EventArgs e)
        {
            // alle vorhandenen Daten vom Tcp-Port in den mbPortBuffer lesen
            TcpReadData(true);
        }

        /// <summary>
        /// Left empty; this class keeps no output buffer of its own.
        /// </summary>
        protected override void NativeClearOutputBuffer()
        {
        }

        /// <summary>
        /// Reads until the driver reports no more pending data, then empties _tcpPortBuffer.
        /// </summary>
        protected override void NativeClearInputBuffer()
        {
            // leeren der Tcp-Port-Datenbuffers
            while (TcpPort.CheckIfDataExist())
                TcpReadData(false);
            _tcpPortBuffer.Clear();
        }

        /// <summary>
        /// Returns the buffered reply after one write. With responseSize above zero the reply is
        /// returned as is, without a length check. With zero or less, the first read must be
        /// exactly 3 bytes, its third byte plus 2 gives the length of the rest, and both parts are
        /// joined.
        /// </summary>
        private async Task<byte[]> SendTelegram(byte[] telegram, int responseSize, int timeout)
        {
            await ModbusWriteAsync(telegram, true);
            var readBuffer = ReadInput();

            if (responseSize <= 0)
            {
                if ((readBuffer == null) || (readBuffer.Length != 3))
                    return null;

                responseSize = readBuffer[2] + 2;
                var tmpBuf = ReadInput();
                if ((tmpBuf == null) || (tmpBuf.Length != responseSize))
                    return null;

                var arr = new byte[readBuffer.Length + tmpBuf.Length];
                Array.Copy(readBuffer, 0, arr, 0, readBuffer.Length);
                Array.Copy(tmpBuf, 0, arr, readBuffer.Length, tmpBuf.Length);
                readBuffer = arr;
            }

            return readBuffer;
        }

        /// <summary>
        /// Logs the bytes as hex and hands them to the driver with the telegram id; errors are
        /// logged and rethrown unchanged.
        /// </summary>
        private void TcpWriteData(byte[] data, bool withCrc, ushort tlgId)
        {
            try
            {
                DebugWriteLine("TCP Prt write: " + BitConverter.ToString(data));
                TcpPort.WriteTcpData(tlgId, data, withCrc);
            }
            catch (Exception e)
            {
                DebugWriteLine($"Fehler beim Schreiben auf dem TCP-Port: {e}");
                throw;
            }
        }

        /// <summary>
        /// Reads one reply for the id and appends it to _tcpPortBuffer, returning false when the
        /// driver gives null. With doSave, the bytes also go to CopyToDataInput.
        /// </summary>
        private bool TcpReadData(bool doSave, ushort id = 0)
        {
            try
            {
                var data = TcpPort.ReadTcpData(id);
                if (data == null)
                    return false;

                DebugWriteLine("TCP Port read: " + BitConverter.ToString(data));
                _tcpPortBuffer.AddRange(data);
                if (doSave)
                    CopyToDataInput(data);
            }
            catch (Exception e)
            {
                DebugWriteLine($"Fehler beim Lesen vom TCP-Port: {e}");
                throw;
            }

            return true;
        }

        /// <summary>
        /// Virtual, so a subclass can change how progress is raised.
        /// </summary>
        protected virtual void InvokeProgress(ProgressChangedEventArgs e)
        {
            Progress?.Invoke(this, e);
        }
    }
}
