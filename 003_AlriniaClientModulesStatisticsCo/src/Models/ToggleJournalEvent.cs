/*
 * Statistic event telling whether the journal was opened. The constructor stores the flag and
 * passes the class name to EventBase; ToDictionary writes it as "True" or "False", the output of
 * bool.ToString, since Boolean is the same type as bool.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Toggle Journal")]
    public class ToggleJournalEvent : EventBase
    {
        [DisplayName("Is Opened")]
        public Boolean IsOpened { get; set; }

        public ToggleJournalEvent(Boolean isOpened) : base(nameof(ToggleJournalEvent))
        {
            IsOpened = isOpened;
        }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>()
            {
                {nameof(IsOpened), IsOpened.ToString()}
            };
        }
    }
}
