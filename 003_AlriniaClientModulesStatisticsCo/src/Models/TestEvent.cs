using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// This is a stupid test event, you should not use it.
    /// Instead you should create a new event and have a look, at how the other events are implemented ;)
    /// </summary>
    [DisplayName("Test Event")]
    public class TestEvent : EventBase
    {
        /// <summary>
        /// Free text, stored and reported unchanged.
        /// </summary>
        [DisplayName("Value")]
        public string Value { get; set; }

        public TestEvent(string value) : base(nameof(TestEvent))
        {
            Value = value;
        }

        /// <summary>
        /// The single key is "Value"; a null value is passed through as is.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(Value), Value}
            };
        }
    }
}
