namespace Alrinia.Common.Service.Renlanix.Logging
{
  using System.Collections.Generic;

  /// <summary>
  /// Manager class. Offers the consumer the static methode 'GetLogger' to create loggers and configures them.
  /// </summary>
  public class LoggerManager
  {
    /// <summary>
    /// Every logger handed out is kept here, so that later level and appender changes reach it.
    /// </summary>
    private static readonly HashSet<ILogger> Loggers = new HashSet<ILogger>();

    private static ILogAppender _logAppender;
    private static LogLevel _logLevel = LogLevel.Info;

    /// <summary>Create a <see cref="ILogger" /> instance</summary>
    /// <param name="callerName">Name of the caller.</param>
    /// <returns></returns>
    public static ILogger GetLogger(string callerName)
    {
      // Each call creates a new instance, even for a caller name that was used before.
      var logger = Create(callerName);
      logger.LogLevel = LogLevel;

      Loggers.Add(logger);

      return logger;
    }

    private static ILogger Create(string callerName)
    {
      return new Logger(callerName) { LogAppender = LogAppender };
    }

    /// <summary>Gets or sets the log appender. To pack log data and let somebody else log it.</summary>
    /// <value>The log appender.</value>
    public static ILogAppender LogAppender
    {
      get { return _logAppender; }
      set
      {
        _logAppender = value;
        UpdateLogAppender(value);
      }
    }

    /// <summary>Gets or sets the log level.</summary>
    /// <value>The log level.</value>
    public static LogLevel LogLevel
    {
      get { return _logLevel; }
      set
      {
        if (_logLevel == value)
           return;

        UpdateLogger(value);

        _logLevel = value;
      }
    }

    private static void UpdateLogAppender(ILogAppender logAppender)
    {
      foreach (var logger in Loggers)
        logger.LogAppender = logAppender;
    }

    private static void UpdateLogger(LogLevel value)
    {
      foreach (var logger in Loggers)
        logger.LogLevel = value;
    }

    /// <summary>Clean up.</summary>
    public static void CleanUp()
    {
      // After this, existing loggers keep their current level and appender but no longer follow
      // later changes.
      Loggers.Clear();
    }
  }
}
