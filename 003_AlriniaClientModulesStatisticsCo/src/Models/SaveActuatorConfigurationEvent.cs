/*
 * Marks saving an actuator configuration. The class declares no properties, so ToDictionary
 * returns a new empty dictionary each time.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Save Actuator Configuration")]
    public class SaveActuatorConfigurationEvent : EventBase
    {
        public SaveActuatorConfigurationEvent() : base(nameof(SaveActuatorConfigurationEvent))
        {
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>()
        {

        };
    }
}
