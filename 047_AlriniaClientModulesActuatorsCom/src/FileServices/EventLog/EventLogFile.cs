namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.EventLog
{
    /// <summary>
    /// The event log file read from the device.
    /// </summary>
    public class EventLogFile : BinaryDeviceFile
    {
        /// <summary>
        /// Whether the read stopped before the end of the log; null while that is not known.
        /// </summary>
        public bool? IsFileIncomplete { get; set; }
    }
}
