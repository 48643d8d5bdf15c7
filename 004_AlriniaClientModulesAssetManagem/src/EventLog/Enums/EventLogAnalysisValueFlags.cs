using System;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums
{
    /// <summary>
    /// Which parts of an event-log analysis to run.
    /// </summary>
    [Flags]
    public enum EventLogAnalysisValueFlags
    {
        None = 0,
        UpTime = 1,
        MotorRun = 2,
        EventCounter = 4,
        All = UpTime | MotorRun | EventCounter
    }
}
