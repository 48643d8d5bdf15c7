/*
 * Translates the client's own LogLevel values one to one into Serilog's LogEventLevel, so the
 * logger can feed them to its level switch. Info becomes Information and the other five keep their
 * names.
 */
using System;
using Serilog.Events;

namespace Alrinia.Client.Modules.Logger.Common.Logic
{
    public static class LogLevelExtensions
    {
        public static LogEventLevel Map(this Utils.Common.Logic.Logger.LogLevel logLevel)
        {
            switch (logLevel)
            {
                case Utils.Common.Logic.Logger.LogLevel.Verbose:
                    return LogEventLevel.Verbose;
                case Utils.Common.Logic.Logger.LogLevel.Debug:
                    return LogEventLevel.Debug;
                case Utils.Common.Logic.Logger.LogLevel.Info:
                    return LogEventLevel.Information;
                case Utils.Common.Logic.Logger.LogLevel.Warning:
                    return LogEventLevel.Warning;
                case Utils.Common.Logic.Logger.LogLevel.Error:
                    return LogEventLevel.Error;
                case Utils.Common.Logic.Logger.LogLevel.Fatal:
                    return LogEventLevel.Fatal;
                // Any other value, such as an integer cast to LogLevel that matches no member,
                // throws instead of falling back to some level.
                default:
                    throw new ArgumentOutOfRangeException(nameof(logLevel), logLevel, null);
            }
        }

    }
}
