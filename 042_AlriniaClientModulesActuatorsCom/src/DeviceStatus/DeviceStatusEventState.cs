namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus
{
    /// <summary>
    /// State of a status event: not known yet, active (the event is signalled) or passive.
    /// </summary>
    public enum DeviceStatusEventState
    {
        Undefined,
        Active,
        Passive
    }
}
