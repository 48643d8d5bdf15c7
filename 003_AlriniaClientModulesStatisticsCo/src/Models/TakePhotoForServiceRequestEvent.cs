/*
 * Statistic event with no fields of its own: the constructor only passes the class name to
 * EventBase, and ToDictionary returns a new empty dictionary on every call.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Take Photo For Service Request")]
    public class TakePhotoForServiceRequestEvent : EventBase
    {
        public TakePhotoForServiceRequestEvent() : base(nameof(TakePhotoForServiceRequestEvent))
        {
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>();
        }
    }
}
