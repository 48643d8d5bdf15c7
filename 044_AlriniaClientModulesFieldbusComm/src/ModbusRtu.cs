/*
 * Modbus RTU fieldbus driver. Init sets the driver info, a tunneling telegram length limit of 220,
 * and a ModbusRtuSettings with a 500 ms response timeout. Adapter discovery creates one
 * ModbusRtuAdapter for each serial port found.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu
{
    public class ModbusRtu : FieldbusBase
    {
        public ModbusRtu()
        {
        }

        protected override void Init()
        {
            DriverInfo = "Modbus Driver Version 1.0";
            IsDriverValid = true;
            TelegrammLengthForTunnelingMax = 220;

            ModbusRtuSettings modbusSettings = new ModbusRtuSettings();
            Settings = modbusSettings;
            // The timeout is set after Settings is assigned. Adapters copy it from
            // Fieldbus.Settings when they create their ModbusApi.
            modbusSettings.ResponseTimeout.Value = 500;
        }

        protected override List<AdapterBase> UpdateAdaptersDerived()
        {
            List<AdapterBase> adapters = new List<AdapterBase>();

            // Each returned pair gives a port name (Key) and its description (Value). The name
            // becomes the adapter Name, which Connect later opens as the serial port.
            var comPorts = ComDriver.FindComPorts(null);
            foreach (var comPort in comPorts)
            {
                ModbusRtuAdapter adapter = new ModbusRtuAdapter(this);
                adapter.Name = comPort.Key;
                adapter.Description = comPort.Value;
                adapters.Add(adapter);
            }
            return adapters;
        }
    }
}
