namespace Alrinia.Common.Service.Renlanix.Logging
{
  /// <summary>Class for application internal logging.</summary>
  /// <seealso cref="ILogger" />
  internal class Logger : ILogger
  {
    /// <summary>
    /// Setting LogLevel also refreshes the cached int that Log compares against.
    /// </summary>
    private LogLevel _logLevel;

    /// <summary>Initializes a new instance of the <see cref="Logger" /> class.</summary>
    /// <param name="callerName">Name of the caller.</param>
    public Logger(string callerName)
    {
      CallerName = callerName;
    }

    /// <summary>Gets the log level.</summary>
    /// <value>
    /// The log level.
    /// </value>
    public LogLevel LogLevel
    {
      get { return _logLevel; }
      set
      {
        _logLevel = value;
        // Cached so the filter in Log is a plain int comparison.
        CastedLogLevel = (int) value;
      }
    }

    private int CastedLogLevel { get; set; }

    /// <summary>Gets the name of the caller.</summary>
    /// <value>
    /// The name of the caller.
    /// </value>
    public string CallerName { get; }

    /// <summary>
    /// Gets or sets the log appender to pack log data with somebody else to log it.
    /// </summary>
    /// <value>
    /// The log appender.
    /// </value>
    public ILogAppender LogAppender { get; set; }

    /// <summary>Logs the specified log message.</summary>
    /// <param name="logMessage">The log message.</param>
    /// <param name="logLevel">The log level.</param>
    public void Log(string logMessage, LogLevel logLevel = LogLevel.Debug)
    {
      // A message is dropped when the numeric value of its level exceeds that of the configured
      // level. The filter therefore depends on the numeric order of the LogLevel enum.
      if (CastedLogLevel < (int) logLevel)
        return;

      var msg = LogMessage.Create(logMessage, logLevel, CallerName);

      // With no appender set, the message is created and then discarded.
      LogAppender?.Log(msg);
    }

    /// <summary>Logs the information.</summary>
    /// <param name="logMessage">The log message.</param>
    public void LogInfo(string logMessage)
    {
      Log(logMessage, LogLevel.Info);
    }

    /// <summary>Logs the error.</summary>
    /// <param name="logMessage">The log message.</param>
    public void LogError(string logMessage)
    {
      Log(logMessage, LogLevel.Error);
    }

    /// <summary>Logs the debug.</summary>
    /// <param name="logMessage">The log message.</param>
    public void LogDebug(string logMessage)
    {
      Log(logMessage, LogLevel.Debug);
    }

    /// <summary>Logs the warning.</summary>
    /// <param name="logMessage">The log message.</param>
    public void LogWarning(string logMessage)
    {
      Log(logMessage, LogLevel.Warning);
    }
  }
}
