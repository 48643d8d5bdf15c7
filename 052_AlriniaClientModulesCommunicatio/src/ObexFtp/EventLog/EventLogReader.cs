/*
 * An empty class with only a parameterless constructor and no behavior.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.EventLog
{
    public class EventLogReader
    {
        public EventLogReader()
        {
        }
    }
}
