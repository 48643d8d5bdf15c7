namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate
{
    /// <summary>
    /// Raw values of the operation mode switch process data (the numbers of the selector switch:
    /// 1 local, 2 off/stop, 3 remote/auto), plus the service mode.
    /// </summary>
    public enum ActuatorOperationModePzd : ushort
    {
        Undefined = 0,
        Local = 1,
        Stop = 2,
        Auto = 3,
        Service = 4
    }

    /// <summary>
    /// Raw values of the switch positions in which the service may take remote control.
    /// </summary>
    public enum ActuatorOperationModePzd2 : ushort
    {
        Undefined = 0,
        Local = 1,
        Reserved1 = 2,
        Remote = 3
    }
}
