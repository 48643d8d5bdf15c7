/*
 * Records one export of a serial number list to CSV and holds the number of entries exported.
 * ToDictionary turns that count into a single string entry keyed by its property name.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Export Serial Number List As CSV")]
    public class ExportSerialNumberListAsCsvEvent : EventBase
    {
        [DisplayName("Count")]
        public int Count { get; set; }

        public ExportSerialNumberListAsCsvEvent(int count) : base(nameof(ExportSerialNumberListAsCsvEvent))
        {
            Count = count;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(Count), Count.ToString() }
        };
    }
}
