/*
 * Statistic event for a single parameter write, carrying the parameter ID with its current and new
 * values. All three are strings, stored as given and returned by ToDictionary under their property
 * names.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Write Parameter")]
    public class WriteParameterEvent : EventBase
    {
        [DisplayName("Parameter ID")]
        public string ParameterId { get; set; }

        [DisplayName("Current Parameter Value")]
        public string CurrentParameterValue { get; set; }

        [DisplayName("New Parameter Value")]
        public string NewParameterValue { get; set; }

        /// <summary>
        /// Arguments run ID, current value, new value; ToDictionary lists new before current, which
        /// changes nothing for lookups by key. Both values are strings, so mixing them up at a call
        /// site still compiles.
        /// </summary>
        public WriteParameterEvent(string parameterId, string currentParameterValue, string newParameterValue) : base(nameof(WriteParameterEvent))
        {
            ParameterId = parameterId;
            CurrentParameterValue = currentParameterValue;
            NewParameterValue = newParameterValue;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>()
            {
                {nameof(ParameterId), ParameterId},
                {nameof(NewParameterValue), NewParameterValue},
                {nameof(CurrentParameterValue), CurrentParameterValue},
            };
        }
    }
}
