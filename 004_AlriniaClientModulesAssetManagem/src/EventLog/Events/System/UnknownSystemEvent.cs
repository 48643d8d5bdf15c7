/*
 * Fallback rendering for system events without a dedicated class: the code text shows the numeric
 * code id, and the parameter text stays empty.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System
{
    internal class UnknownSystemEvent : EventBase
    {
        public UnknownSystemEvent(EventLogEvent @event, EvtClassNameResolver resolver, ProductType deviceIdentType)
            : base(@event, resolver, deviceIdentType)
        {
        }

        protected override string GetCodeIdText()
        {
            // Includes the numeric CodeId, e.g. code 42 shows as "unknown code 42".
            return $"unknown code {CodeId}";
        }

        protected override string GetParameter()
        {
            return string.Empty;
        }
    }
}
