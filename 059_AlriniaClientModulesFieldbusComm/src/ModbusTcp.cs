/*
 * Sets up a Modbus TCP fieldbus driver. Init marks the driver valid, caps tunneled telegrams at
 * 220 and installs ModbusTcpSettings with a response timeout of 500. UpdateAdaptersDerived then
 * supplies one gateway adapter whose parent is this fieldbus.
 */
#pragma warning disable 1591

using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusTcp.Api;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp
{
    public class ModbusTcp : FieldbusBase
    {
        public ModbusTcp()
        {
        }

        protected override void Init()
        {
            DriverInfo = "Modbus Driver Version 1.0";
            IsDriverValid = true;

            TelegrammLengthForTunnelingMax = 220;

            ModbusTcpSettings settings = new ModbusTcpSettings();
            Settings = settings;
            // The timeout is written through Settings only after the assignment above, so it lands
            // on the new ModbusTcpSettings instance.
            Settings.ResponseTimeout.Value = 500;
        }

        protected override List<AdapterBase> UpdateAdaptersDerived()
        {
            // Each call builds a fresh list holding a single adapter, so callers get a new adapter
            // object every time.
            return new List<AdapterBase>
            {
                new ModbusTcpAdapter(this)
                {
                    Name = "Network X",
                    Description = "MODBUS TCP/IP Gateway",
                }
            };
        }
    }
}
#pragma warning restore 1591
