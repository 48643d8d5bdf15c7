using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when a user in the device security menu has un-/locked the actuator settings page.]
    /// </summary>
    [DisplayName("Deactivate Rules")]
    public class DeactivateRulesEvent : EventBase
    {
        [DisplayName("Is Deactivated")]
        public bool IsDeactivated { get; set; }
        
        /// <summary>
        /// Name becomes "DeactivateRules".
        /// </summary>
        public DeactivateRulesEvent(bool isDeactivated)
        : base(nameof(DeactivateRulesEvent))
        {
            IsDeactivated = isDeactivated;
        }
        
        public override Dictionary<string, string> ToDictionary()
        {
            // The value is "True" or "False". The key matches the one in
            // DisableConnectionMonitoringEvent, so only Name tells the two apart.
            return new Dictionary<string, string>
            {
                {nameof(IsDeactivated), IsDeactivated.ToString()}
            };
        }
    }
}
