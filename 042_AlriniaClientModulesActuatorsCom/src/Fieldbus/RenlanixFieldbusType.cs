namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus
{
    /// <summary>
    /// Fieldbus type as the actuator reports it in its fieldbus type parameter (PRM 181, FBUS_TYPE):
    /// the numbers of the firmware information table (1 Profibus, 2 Modbus, 3 Foundation Fieldbus,
    /// 4 HART, 5 Profinet, 6 EtherNet/IP); no value or 0 means None.
    /// </summary>
    public enum RenlanixFieldbusType
    {
        None = 0,
        Profibus = 1,
        Modbus = 2,
        FoundationFieldbus = 3,
        Hart = 4,
        Profinet = 5,
        EtherNetIp = 6
    }
}
