using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Setting;
using Alrinia.FX.App.Common.CS2.Core.Modbus.Tcp;
using System;
using System.Threading;
using System.Threading.Tasks;
using ConnectionType = Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection.ConnectionType;
using Device = Alrinia.Common.Service.Renlanix.IO.Device;

namespace Alrinia.FX.App.Common.CS2.Core.Modbus
{
    /// <summary>
    /// Modbus TCP link to an actuator: the adapter name is the host's IP address, the device
    /// address is the Modbus unit id. Alrinia telegrams travel as in ModbusInterfaceBase.
    /// </summary>
    public class ModbusTcpInterface : ModbusInterfaceBase
    {
        private const int HighestModbusAddr = 247;

        public Setting<int> SettingPortnumber { get; set; } = new Setting<int>
        {
            Name = "Portnumber",
            Description = "TCP-Port",
            DefaultValue = 502
        };

        protected override bool IsTcp => true;

        private TcpDriver TcpPort { get; set; }

        public ModbusTcpInterface()
        {
            ConnectionType = ConnectionType.ModbusTcp;
        }

        public override Adapter CreateAdapter(string name)
        {
            return new Adapter { Name = name, Description = "MODBUS TCP", ConnectionType = ConnectionType };
        }

        protected override void NativeInitSettings()
        {
            Settings.Add(SettingPortnumber);
        }

        /// <summary>
        /// Probes the given unit ids, or 1 to 247, on the host of the current adapter and reports
        /// each as found or not found. The socket is closed after the scan.
        /// </summary>
        protected override async Task NativeDiscoverDevicesAsync(string[] addresses = null)
        {
            var unitIds = addresses;
            if (unitIds == null)
            {
                unitIds = new string[HighestModbusAddr];
                for (var i = 0; i < HighestModbusAddr; i++)
                {
                    unitIds[i] = (i + 1).ToString();
                }
            }

            for (var i = 0; (i < unitIds.Length) && !IsDiscoveringStopped; i++)
            {
                var isFound = await NativeConnectAsync(unitIds[i], CancellationToken.None);
                var device = new Device
                {
                    Address = unitIds[i],
                    Name = SoftwareTexts.Device + " " + unitIds[i],
                    ConnectionType = ConnectionType,
                    DiscoveringStatus = isFound ? EDiscoveringStatus.Found : EDiscoveringStatus.NotFound
                };
                HandleDeviceDiscovery(device, unitIds.Length, i + 1);
            }

            await NativeDisconnectAsync();
        }

        /// <summary>
        /// Opens the socket if needed and checks with a diagnostics echo (function 8, data 0xAABB)
        /// that the unit answers.
        /// </summary>
        protected override async Task<bool> NativeConnectAsync(string devAddr, CancellationToken cancellationToken)
        {
            if (!OpenPort())
            {
                return false;
            }

            if (!byte.TryParse(devAddr, out var unitId))
            {
                ThrowMessage("Connection: Wrong Address = " + devAddr, false);
                return false;
            }

            var telegram = new byte[] { unitId, 0x08, 0x00, 0x00, 0xAA, 0xBB, 0x00, 0x00 };
            var isFound = false;
            for (var i = 0; i < SettingMaxConnectTries.Value && !IsDiscoveringStopped && !isFound; i++)
            {
                ModbusDataInput.Clear();
                await ModbusWriteAsync(telegram);
                var answer = ReadModbusInput(8, SettingConnectTimeout.Value);
                isFound = answer != null && answer[0] == unitId && answer[1] == 0x08;
            }

            DebugWriteLine("Gerät " + (isFound ? "" : "nicht") + " gefunden", 1);
            ClearBuffer();
            return isFound;
        }

        protected override async Task<bool> NativeDisconnectAsync()
        {
            TcpPort?.Disconnect();
            TcpPort = null;
            return await base.NativeDisconnectAsync();
        }

        protected override void NativeDispose()
        {
            TcpPort?.Disconnect();
        }

        /// <summary>
        /// Sends the frame without its CRC room and puts the answer (RTU layout) into the Modbus
        /// input. False when the device gave no answer.
        /// </summary>
        protected override Task<bool> ModbusWriteAsync(byte[] data)
        {
            if (TcpPort == null)
            {
                ThrowMessage("Modbus TCP: not connected", false);
                return Task.FromResult(false);
            }

            TcpPort.WriteTcpData(0, data, false);
            var answer = TcpPort.ReadTcpData(0);
            if (answer == null)
            {
                return Task.FromResult(false);
            }

            ModbusDataInput.Add(answer);
            return Task.FromResult(true);
        }

        protected override void NativeClearOutputBuffer()
        {
        }

        protected override void NativeClearInputBuffer()
        {
            ModbusDataInput.Clear();
        }

        private bool OpenPort()
        {
            if (TcpPort != null && TcpPort.CheckConnectionStatus())
            {
                return true;
            }

            var adapter = GetCurrentAdapter();
            if (adapter == null)
            {
                ThrowMessage("No Hardware-Adapter found or set", false);
                return false;
            }

            TcpPort = new TcpDriver(adapter.Name, (ushort)SettingPortnumber.Value, SettingConnectTimeout.Value, 1, true, (ushort)SettingReadTimeout.Value)
            {
                EnableExtendedDebug = EnableExtendedDebug
            };

            if (!TcpPort.Connected)
            {
                ThrowMessage("Can't connect to " + adapter.Name + ":" + SettingPortnumber.Value, false);
                TcpPort = null;
                return false;
            }

            return true;
        }
    }
}
