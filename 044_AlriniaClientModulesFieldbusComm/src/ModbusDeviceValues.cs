/*
 * Device values for Modbus devices. It adds a ModbusVariant entry, and ModbusRtuDevice uses that
 * number to choose its register layout.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu
{
    public class ModbusDeviceValues : DeviceValues
    {
        public DeviceValue ModbusVariant { get { return Get("ModbusVariant"); } }

        public bool IsModbusVariantAM
        {
            get
            {
                // True only when the variant number is 3 or 4.
                return ModbusVariant.Number == 3 || ModbusVariant.Number ==4;
            }
        }

        public ModbusDeviceValues()
        {
            Add("ModbusVariant", 5277, true);
        }
    }
}
