/*
 * Records a start menu search keyword. The constructor lower-cases it with invariant rules, so
 * "Valve" and "VALVE" are stored alike.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Start Menu Search")]
    public class StartMenuSearchEvent : EventBase
    {
        [DisplayName("Keyword")]
        public string Keyword { get; set; }

        public StartMenuSearchEvent(string keyword) : base(nameof(StartMenuSearchEvent))
        {
            // ToLowerInvariant throws NullReferenceException on a null keyword, so callers must
            // pass a non-null string.
            Keyword = keyword.ToLowerInvariant();
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>()
        {
            { nameof(Keyword), Keyword }
        };
    }
}
