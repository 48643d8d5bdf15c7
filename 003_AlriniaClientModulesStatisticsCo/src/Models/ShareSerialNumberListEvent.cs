/*
 * Marks sharing a serial number list. The event has no fields, and ToDictionary returns an empty
 * dictionary created anew on each call.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Share Serial Number List")]
    public class ShareSerialNumberListEvent : EventBase
    {
        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string> { };

        public ShareSerialNumberListEvent() : base(nameof(ShareSerialNumberListEvent))
        {

        }
    }
}
