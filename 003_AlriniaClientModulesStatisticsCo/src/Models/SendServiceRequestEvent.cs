/*
 * Marks sending a service request. The event has no fields, and ToDictionary returns a new empty
 * dictionary on every call.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Send Service Request")]
    public class SendServiceRequestEvent : EventBase
    {
        public SendServiceRequestEvent() : base(nameof(SendServiceRequestEvent))
        {
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>()
        {

        };
    }
}
