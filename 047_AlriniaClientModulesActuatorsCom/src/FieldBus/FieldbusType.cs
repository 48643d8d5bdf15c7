namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus
{
    /// <summary>
    /// Fieldbus of an actuator. The upper-case names are those of the channel factory, the others
    /// name the same buses for the fieldbus classes.
    /// </summary>
    public enum FieldbusType
    {
        NONE = 0,
        MODBUS_RTU,
        MODBUS_TCP,
        POWERLINK,
        ETHERNET_IP,
        PROFINET,

        EtherNetIP = ETHERNET_IP,
        ModbusTCPIP = MODBUS_TCP,
        Profinet = PROFINET
    }
}
