/*
 * Notes that a print preview was opened and whether it was the extended one. ToDictionary returns
 * the single IsExtended flag as "True" or "False".
 */
#nullable enable
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Print Preview")]
    public class PrintPreviewEvent : EventBase
    {
        [DisplayName("Is Extended")]
        public bool IsExtended { get; set; }

        public PrintPreviewEvent(bool isExtended)
            : base("PrintPreviewEvent")
        {
            IsExtended = isExtended;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(IsExtended), IsExtended.ToString()},
            };
        }
    }
}
