namespace Alrinia.Common.Service.Renlanix.Logging
{
    /// <summary>
    /// Severity of a log message
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Higher numbers are more verbose. A logger set to None writes nothing, because every
        /// message level is above it.
        /// </summary>
        None = 0,
        Error = 1,
        Warning = 2,
        Info = 3,
        Debug = 4
    }
}
