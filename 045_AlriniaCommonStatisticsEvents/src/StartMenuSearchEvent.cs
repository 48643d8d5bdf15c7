/*
 * Records a start menu search keyword, converted to invariant lower case when the event is built.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Start Menu Search")]
    public class StartMenuSearchEvent : EventBase
    {
        [DisplayName("Keyword")]
        public string Keyword { get; set; }

        /// <summary>
        /// ToLowerInvariant makes "Motor" and "MOTOR" both store "motor". A null keyword throws
        /// here.
        /// </summary>
        public StartMenuSearchEvent(string keyword)
            : base("StartMenuSearchEvent")
        {
            Keyword = keyword.ToLowerInvariant();
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {Keyword, Keyword},
            };
        }
    }
}
