namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.DrvCmd
{
    /// <summary>
    /// Drive command held in the command register of a command event.
    /// </summary>
    public enum DrvCmdType : ushort
    {
        Stop = 0,
        Open = 1,
        Close = 2,
        Setpoint = 3
    }
}
