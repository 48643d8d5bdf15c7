/*
 * Records an export of a serial number list to the cloud, with the number of entries attempted and
 * the number that succeeded. ToDictionary turns both integers into strings keyed by their property
 * names.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Export Serial Number List To Cloud")]
    public class ExportSerialNumberListToCloudEvent : EventBase
    {
        [DisplayName("Count")]
        public int Count { get; set; }

        [DisplayName("Successful Count")]
        public int SuccessfulCount { get; set; }

        /// <summary>
        /// Nothing ties successfulCount to count, so the constructor stores both as given.
        /// </summary>
        public ExportSerialNumberListToCloudEvent(int count, int successfulCount) : base(nameof(ExportSerialNumberListToCloudEvent))
        {
            Count = count;
            SuccessfulCount = successfulCount;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(Count), Count.ToString() },
            { nameof(SuccessfulCount), SuccessfulCount.ToString() }
        };
    }
}
