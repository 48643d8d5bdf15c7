namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums
{
    /// <summary>
    /// Travel direction of the actuator as coded in event-log entries.
    /// </summary>
    public enum MoveDirection
    {
        Unknown = 0,
        Open = 1,
        Close = 2
    }
}
