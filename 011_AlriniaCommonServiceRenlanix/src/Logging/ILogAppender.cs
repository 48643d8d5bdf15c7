namespace Alrinia.Common.Service.Renlanix.Logging
{
    /// <summary>
    /// Interface for any output destination (database, file, ...)
    /// </summary>
    public interface ILogAppender
    {
        /// <summary>
        /// Log a message to a log appender resource (file, console, database, ...)
        /// </summary>
        /// <param name="logMessage">The message to log</param>
        void Log(LogMessage logMessage);

        /// <summary>
        /// Close the log appender to free resources 
        /// </summary>
        void Close();
    }
}
