/*
 * Reuses the Modbus RTU device behaviour for TCP by pointing the device's Modbus API and adapter
 * at its owning ModbusTcpAdapter.
 */
#pragma warning disable 1591

using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;
using Alrinia.Client.Modules.Fieldbus.FX.Logic;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusTcp.Api;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp
{
    internal class ModbusTcpDevice : ModbusRtuDevice
    {
        /// <summary>
        /// Both casts assume the parent adapter is a ModbusTcpAdapter whose API is a ModbusTcpApi;
        /// any other parent throws InvalidCastException when these are read.
        /// </summary>
        protected override ModbusApi ModbusApi => (ModbusTcpApi)((ModbusTcpAdapter)Adapter).ModbusApi;

        protected override ModbusRtuAdapter MbAdapter => (ModbusTcpAdapter)Adapter;

        public ModbusTcpDevice(IAdapter parent) :
            base(parent)
        {
        }
        /// <summary>
        /// CreateDevice uses this overload, so address 3 gives the name "Device 3" and the address
        /// "3".
        /// </summary>
        public ModbusTcpDevice(IAdapter parent, string name, string address) :
            base(parent, name, address)
        {
        }
    }
}
#pragma warning restore 1591
