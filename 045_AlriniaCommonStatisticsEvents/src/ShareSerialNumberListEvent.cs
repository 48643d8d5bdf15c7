/*
 * Marks that a serial number list was shared. ToDictionary returns a new empty dictionary, so the
 * name passed to the base constructor is the event's only content.
 */
#nullable enable
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Share Serial Number List")]
    public class ShareSerialNumberListEvent : EventBase
    {
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>();
        }

        public ShareSerialNumberListEvent()
            : base("ShareSerialNumberListEvent")
        { }
    }
}
