/*
 * Logs the state of a rules deactivation switch as a single boolean event.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Deactivate Rules")]
    public class DeactivateRulesEvent : EventBase
    {
        [DisplayName("Is Deactivated")]
        public bool IsDeactivated { get; set; }
        
        public DeactivateRulesEvent(bool isDeactivated) : base("DeactivateRulesEvent")
        {
            IsDeactivated = isDeactivated;
        }
        
        /// <summary>
        /// The one entry holds True or False, and the Name sent with it is DeactivateRules.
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
