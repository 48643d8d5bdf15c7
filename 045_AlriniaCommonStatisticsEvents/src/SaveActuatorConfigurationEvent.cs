/*
 * Marks that an actuator configuration was saved. It holds no data, so ToDictionary returns a new
 * empty dictionary on every call and the base name string is its only content.
 */
#nullable enable
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Save Actuator Configuration")]
    public class SaveActuatorConfigurationEvent : EventBase
    {

        public SaveActuatorConfigurationEvent()
            : base("SaveActuatorConfigurationEvent")
        {
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
            };
        }
    }
}
