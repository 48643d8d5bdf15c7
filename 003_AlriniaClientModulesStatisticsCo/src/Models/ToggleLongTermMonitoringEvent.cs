/*
 * Statistic event telling whether long term monitoring is active. ToDictionary writes IsActive as
 * "True" or "False" through bool.ToString; it is declared before the constructor, which has no
 * effect on behavior.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Toggle Long Term Monitoring")]
    public class ToggleLongTermMonitoringEvent : EventBase
    {
        [DisplayName("Is Active")]
        public Boolean IsActive { get; set; }

        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>()
            {
                {nameof(IsActive), IsActive.ToString()}
            };
        }

        public ToggleLongTermMonitoringEvent(Boolean isActive) : base(nameof(ToggleLongTermMonitoringEvent))
        {
            IsActive = isActive;
        }
    }
}
