using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when a user in the device security menu has switched the 'disable connection monitoring' on/off.]
    /// </summary>
    [DisplayName("Disable Connection Monitoring")]
    public class DisableConnectionMonitoringEvent : EventBase
    {
        [DisplayName("Is Deactivated")]
        public bool IsDeactivated { get; set; }
        
        /// <summary>
        /// Name becomes "DisableConnectionMonitoring".
        /// </summary>
        public DisableConnectionMonitoringEvent(bool isDeactivated) : base(nameof(DisableConnectionMonitoringEvent))
        {
            IsDeactivated = isDeactivated;
        }
        
        public override Dictionary<string, string> ToDictionary()
        {
            // Shares the key IsDeactivated with DeactivateRulesEvent. The value is "True" or
            // "False".
            return new Dictionary<string, string>
            {
                {nameof(IsDeactivated), IsDeactivated.ToString()}
            };
        }
    }
}
