/*
 * Builds or reuses a fieldbus object for a requested bus type. The out-parameter Create first asks
 * Fieldbus.GetFieldbusOfType for an existing instance; otherwise it constructs the matching class
 * and returns the result of Fieldbus.InitByCreate. The other overload turns a reported exception
 * into a throw.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.FieldbusFactory
{
    public class Instance
    {
        #region Methods
        public static bool Create(FieldbusType fieldbusType, out IFieldbus fieldbus, out FieldbusException exception )
        {
            // Only EthernetIp sets this, to an object from the FX logic layer; every other type
            // passes null to InitByCreate.
            object fieldbusIo = null;
            exception = null;
            fieldbus = null;
            fieldbus = Fieldbus.Fieldbus.GetFieldbusOfType(fieldbusType);
            // An existing instance is returned without being initialised again, and exception
            // stays null.
            if (fieldbus != null)
                return true;
            switch (fieldbusType)
            {
                case FieldbusType.EthernetIp: fieldbusIo = new global::Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp.EthernetIp();
                    fieldbus = new EthernetIp.EthernetIp(); break;
                case FieldbusType.Profinet: fieldbus = new Profinet.Profinet(); break;
                case FieldbusType.Profibus: fieldbus = new Profibus.Profibus(); break;
                case FieldbusType.ModbusTcp: fieldbus = new ModbusTcp.ModbusTcp(); break;
                case FieldbusType.ModbusRtu: fieldbus = new ModbusRtu.ModbusRtu(); break;
                // Unsupported types fail with both fieldbus and exception null.
                default: return false;
            }
            return Fieldbus.Fieldbus.InitByCreate(fieldbusType, fieldbus, fieldbusIo, out exception);             
        }
        public static IFieldbus Create(FieldbusType fieldbusType)
        {
            IFieldbus fieldbus;
            FieldbusException exception;
            // A failure without an exception, as for an unsupported type, is not thrown; the out
            // value is returned instead, which is null in that case.
            if (!Create(fieldbusType, out fieldbus, out exception) && exception != null)
                throw exception;
            return fieldbus;
        }
        #endregion
    }
}
