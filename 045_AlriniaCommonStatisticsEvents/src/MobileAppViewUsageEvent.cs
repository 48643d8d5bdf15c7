/*
 * Logs usage of one mobile app view: its name, its MobileViewType and a Start flag. ToDictionary
 * writes the flag as "True" or "False" next to the view name and the enum member name.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Mobile App View Usage")]
    public class MobileAppViewUsageEvent : EventBase
    {
        [DisplayName("View")]
        public string View { get; set; }

        [DisplayName("View Type")]
        public MobileViewType ViewType { get; set; }

        [DisplayName("Start")]
        public bool Start { get; set; }

        public MobileAppViewUsageEvent(string view, MobileViewType viewType, bool start)
            : base("MobileAppViewUsageEvent")
        {
            View = view;
            ViewType = viewType;
            Start = start;
        }

        /// <summary>
        /// The view name passes through as given, while ViewType and Start are converted with
        /// ToString.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { nameof(View), View },
                { nameof(ViewType), ViewType.ToString() },
                { nameof(Start), Start.ToString() },
            };
        }
    }
}
