/*
 * Logs whether connection monitoring was switched off, as a single boolean event shaped like
 * DeactivateRulesEvent.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Disable Connection Monitoring")]
    public class DisableConnectionMonitoringEvent : EventBase
    {
        [DisplayName("Is Deactivated")]
        public bool IsDeactivated { get; set; }
        
        public DisableConnectionMonitoringEvent(bool isDeactivated) : base("DisableConnectionMonitoringEvent")
        {
            IsDeactivated = isDeactivated;
        }
        
        /// <summary>
        /// One entry, IsDeactivated, holding True or False; the event Name is
        /// DisableConnectionMonitoring.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "IsDeactivated", IsDeactivated.ToString() }
            };
        }
    }
}
