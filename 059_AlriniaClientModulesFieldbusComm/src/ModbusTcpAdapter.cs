/*
 * Adapts the Modbus RTU adapter to Modbus TCP. InitModbusSpecific installs TCP adapter settings,
 * and the other overrides read the IP address, port and discovery limit from them. CreateModbusApi
 * builds a ModbusTcpApi from those values, and Connect casts the inherited ModbusApi back to that
 * type. CreateDevice produces ModbusTcpDevice instances, which IsDeviceIsFound recognises.
 */
#pragma warning disable 1591

using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;
using Alrinia.Client.Modules.Fieldbus.FX.Logic;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusTcp.Api;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp
{
    public class ModbusTcpAdapter : ModbusRtuAdapter
    {
        /// <summary>
        /// This yields null unless InitModbusSpecific has installed ModbusTcpAdapterSettings, and
        /// Connect and CreateModbusApi depend on it.
        /// </summary>
        private ModbusTcpAdapterSettings _adapterSettings => Settings as ModbusTcpAdapterSettings;

        public ModbusTcpAdapter()
        {
        }

        public ModbusTcpAdapter(IFieldbus parent) :
            base(parent)
        {
        }

        protected override void InitModbusSpecific()
        {
            Settings = new ModbusTcpAdapterSettings();
        }
        protected override int GetMaxDiscoveredDevices()
        {
            // Falls back to one device when Settings is missing or not the TCP type.
            return (Settings as ModbusTcpAdapterSettings)?.MaxDiscoveredDevices.Value ?? 1;
        }

        protected override bool IsDeviceIsFound(IDevice device)
        {
            // Only TCP devices that discovery has flagged count as found.
            return device is ModbusTcpDevice deviceModbusTcp && deviceModbusTcp.IsFoundByDiscovery;
        }

        protected override bool Connect(byte deviceAddr)
        {
            uint ipPort = _adapterSettings.TcpIpPort.Value;
            string ipAddress = _adapterSettings.TcpIpAddress.Value;

            // A slave address of 17 is passed as the string "17", together with the configured IP
            // address and port.
            return ((ModbusTcpApi)ModbusApi).Connect(deviceAddr.ToString(), ipAddress, ipPort, 3, 1000);
        }

        protected override DeviceBase CreateDevice(byte addr)
        {
            return new ModbusTcpDevice(this, $"Device {addr}", addr.ToString());
        }

        protected override ModbusApi CreateModbusApi()
        {
            return new ModbusTcpApi(Fieldbus, _adapterSettings.TcpIpAddress.Value, _adapterSettings.TcpIpPort.Value);
        }
    }
}
#pragma warning restore 1591
