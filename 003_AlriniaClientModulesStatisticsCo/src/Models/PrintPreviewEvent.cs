/*
 * Records a print preview and carries only the IsExtended flag. ToDictionary stores that flag as
 * "True" or "False" under the key IsExtended.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Print Preview")]
    public class PrintPreviewEvent : EventBase
    {
        [DisplayName("Is Extended")]
        public bool IsExtended { get; set; }

        public PrintPreviewEvent(bool isExtended) : base(nameof(PrintPreviewEvent))
        {
            IsExtended = isExtended;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(IsExtended), IsExtended.ToString() }
        };
    }
}
