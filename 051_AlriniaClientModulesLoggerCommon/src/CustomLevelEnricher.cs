/*
 * Adds a CustomLevel property to each Serilog event holding a short upper-case name for its level,
 * such as INFO for Information or WARN for Warning. The logger's output templates print this
 * property in place of Serilog's own level text.
 */
using Serilog.Core;
using Serilog.Events;

namespace Alrinia.Client.Modules.Logger.Common.Logic
{
    class CustomLevelEnricher : ILogEventEnricher
    {
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory pf)
        {

            // Starts from the enum's own name, so a level outside the six cases below still gets a
            // value.
            string customLevel = logEvent.Level.ToString();
            switch (logEvent.Level)
            {
                case LogEventLevel.Verbose:
                    customLevel = "VERBOSE";
                    break;
                case LogEventLevel.Debug:
                    customLevel = "DEBUG";
                    break;
                case LogEventLevel.Information:
                    customLevel = "INFO";
                    break;
                case LogEventLevel.Warning:
                    customLevel = "WARN";
                    break;
                case LogEventLevel.Error:
                    customLevel = "ERROR";
                    break;
                case LogEventLevel.Fatal:
                    customLevel = "FATAL";
                    break;
            }

            // IfAbsent means an event that already carries a CustomLevel property keeps its own
            // value.
            logEvent.AddPropertyIfAbsent(pf.CreateProperty("CustomLevel", customLevel));
        }
    }
}
