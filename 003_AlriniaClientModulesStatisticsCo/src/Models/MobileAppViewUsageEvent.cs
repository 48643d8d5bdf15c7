/*
 * Logs a usage entry for an app view, identified by view name and view instance, together with a
 * Start flag. ToDictionary formats Start as "True" or "False" and passes both strings through.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Mobile App View Usage")]
    public class MobileAppViewUsageEvent : EventBase
    {
        [DisplayName("View")]
        public string View { get; set; }

        [DisplayName("View Instance")]
        public string ViewInstance { get; set; }

        [DisplayName("Start")]
        public bool Start { get; set; }

        /// <summary>
        /// The arguments are stored as given, with no check that view or viewInstance is non-null.
        /// </summary>
        public MobileAppViewUsageEvent(string view, string viewInstance, bool start) : base(nameof(MobileAppViewUsageEvent))
        {
            View = view;
            Start = start;
            ViewInstance = viewInstance;
        }

        public override Dictionary<string, string> ToDictionary() => new Dictionary<string, string>
        {
            { nameof(View), View },
            { nameof(ViewInstance), ViewInstance },
            { nameof(Start), Start.ToString() },
        };
    }
}
