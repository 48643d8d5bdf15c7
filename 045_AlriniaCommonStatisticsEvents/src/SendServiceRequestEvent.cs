/*
 * Marks that a service request was sent. The event has no properties, and ToDictionary returns a
 * new empty dictionary on each call.
 */
using Alrinia.Common.Statistics.Attributes;
using System.Collections.Generic;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Send Service Request")]
    public class SendServiceRequestEvent : EventBase
    {
        public SendServiceRequestEvent() : base("SendServiceRequestEvent")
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
