/*
 * Records an export of a serial number list to the cloud as a statistics event that holds the
 * total count and how many of those succeeded. The constructor stores both numbers. ToDictionary
 * turns them into string pairs keyed by the property names, for example Count "12" and
 * SuccessfulCount "10".
 */
#nullable enable
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Export Serial Number List To Cloud")]
    public class ExportSerialNumberListToCloudEvent : EventBase
    {
        [DisplayName("Count")]
        public int Count { get; set; }

        [DisplayName("Successful Count")]
        public int SuccessfulCount { get; set; }

        public ExportSerialNumberListToCloudEvent(int count, int successfulCount)
            : base("ExportSerialNumberListToCloudEvent")
        {
            Count = count;
            SuccessfulCount = successfulCount;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(Count), Count.ToString()},
                {nameof(SuccessfulCount), SuccessfulCount.ToString()}
            };
        }
    }
}
