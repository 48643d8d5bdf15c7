namespace Alrinia.Common.Service.Renlanix.Logging
{
    /// <summary>
    /// The Interface every logger has to implement
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// returns or sets the current log level
        /// Log messages using a higher log level are not written to
        /// the users log outout
        /// </summary>
        LogLevel LogLevel { get; set; }


        /// <summary>
        /// Log a simple message
        /// </summary>
        /// <param name="logMessage">message text</param>
        /// <param name="messageLogLevel">the log level of the message, the default is level debug</param>
        void Log(string logMessage, LogLevel messageLogLevel = LogLevel.Debug);

        /// <summary>
        /// Log a Info message.
        /// </summary>
        /// <param name="logMessage">The message to log</param>
        void LogInfo(string logMessage);

        /// <summary>
        /// Log a Error message.
        /// </summary>
        /// <param name="logMessage">The message to log</param>
        void LogError(string logMessage);

        /// <summary>
        /// Log a Warning message.
        /// </summary>
        /// <param name="logMessage">The message to log</param>
        void LogWarning(string logMessage);

        /// <summary>
        /// Log a Debug message.
        /// </summary>
        /// <param name="logMessage">The message to log</param>
        void LogDebug(string logMessage);

        /// <summary>
        /// Sets or gets the Log Appender
        /// </summary>
        ILogAppender LogAppender { get; set; }
    }
}
