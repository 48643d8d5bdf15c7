namespace Alrinia.Common.Service.Renlanix.Logging
{
  /// <summary>Logging message class.</summary>
  public class LogMessage
  {
    private const string Separator = ";";
    /// <summary>
    /// The pattern contains a semicolon, so in ToString the date and time end up as two separate
    /// fields. FFFFFFF drops trailing zeros of the fraction.
    /// </summary>
    private const string Pattern = "yy-MM-dd; HH:mm:ss.FFFFFFF";

    /// <summary>Creates this instance.</summary>
    /// <param name="text">The text.</param>
    /// <param name="level">The level.</param>
    /// <param name="callerName">Name of the caller.</param>
    /// <returns>LogMessage.</returns>
    public static LogMessage Create(string text, LogLevel level = LogLevel.None, string callerName = "")
    {
      return new LogMessage
      {
        Level = level,
        Timestamp = System.DateTime.Now.ToString(Pattern),
        Text = text,
        CallerMemberName = callerName,
        Index = string.Empty
      };
    }

    /// <summary>Gets the name of the caller member.</summary>
    /// <value>The name of the caller member.</value>
    public string CallerMemberName { get; private set; }

    /// <summary>Gets the text.</summary>
    /// <value>The text.</value>
    public string Text { get; private set; }

    /// <summary>Gets the level.</summary>
    /// <value>The log level.</value>
    public LogLevel Level { get; private set; }

    /// <summary>Gets the timestamp.</summary>
    /// <value>The timestamp.</value>
    public string Timestamp { get; private set; }

    /// <summary>Gets or sets the index.</summary>
    /// <value>The index.</value>
    public string Index { get; set; }

    /// <summary>Returns the log as formatted string.</summary>
    /// <returns>LogMessage as formatted string.</returns>
    public override string ToString()
    {
      // Field order is Index, Level, Timestamp, Caller, Text. Index is empty by default, so the
      // line starts with ";". Level is written as its enum name.
      return Index + Separator
                   + Level + Separator
                   + Timestamp + Separator
                   + CallerMemberName + Separator
                   + Text;
    }
  }
}
