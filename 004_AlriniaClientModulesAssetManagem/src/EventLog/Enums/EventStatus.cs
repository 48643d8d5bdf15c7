namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums
{
    /// <summary>
    /// Status word of a process value in an event-log entry: 0 is bad, 1 is good.
    /// </summary>
    public enum EventStatus : ushort
    {
        Bad = 0,
        Good = 1
    }
}
