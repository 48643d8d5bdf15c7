using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus
{
    /// <summary>
    /// Builds the actuator fieldbus for the type the device reports. None, and buses without an
    /// own fieldbus class, give null (no fieldbus).
    /// </summary>
    public static class FieldbusFactory
    {
        public static IActuatorFieldbus Create(RenlanixFieldbusType type, DataDefinitionServiceRenlanix dataDefinitionService)
        {
            switch (type)
            {
                case RenlanixFieldbusType.EtherNetIp:
                    return new EthernetIpFieldbus(dataDefinitionService);
                case RenlanixFieldbusType.Modbus:
                    return new ModbusTcpIpFieldbus(dataDefinitionService);
                case RenlanixFieldbusType.Profinet:
                    return new ProfinetFieldbus(dataDefinitionService);
                default:
                    return null;
            }
        }
    }
}
