/*
 * Logs a read of one parameter by its ID string. ToDictionary returns a single ParameterId entry
 * holding that ID exactly as passed to the constructor.
 */
#nullable enable
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Read Parameter")]
    public class ReadParameterEvent : EventBase
    {
        [DisplayName("Parameter ID")]
        public string ParameterId { get; set; }

        public ReadParameterEvent(string parameterId)
            : base("ReadParameterEvent")
        {
            ParameterId = parameterId;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(ParameterId), ParameterId},
            };
        }
    }
}
