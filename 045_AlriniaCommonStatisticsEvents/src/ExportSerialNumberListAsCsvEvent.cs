/*
 * Logs an export of a serial-number list to CSV, recording only how many entries were exported.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Export Serial Number List As CSV")]
    public class ExportSerialNumberListAsCsvEvent : EventBase
    {
        [DisplayName("Count")]
        public int Count { get; set; }

        public ExportSerialNumberListAsCsvEvent(int count) : base("ExportSerialNumberListAsCsvEvent")
        {
            Count = count;
        }

        /// <summary>
        /// The count is written as decimal text, so 25 becomes "25". A zero or negative count
        /// passes through unchanged.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "Count", Count.ToString() }
            };
        }
    }
}
