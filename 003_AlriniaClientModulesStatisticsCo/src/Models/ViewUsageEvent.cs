/*
 * Statistic event naming an AlriniaView, a view instance string and a start flag. The constructor
 * stores them and passes the class name to EventBase; ToDictionary turns all three into strings.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("View Usage")]
    public class ViewUsageEvent : EventBase
    {
        [DisplayName("View")]
        public AlriniaView View { get; set; }

        [DisplayName("View Instance")]
        public string ViewInstance { get; set; }

        [DisplayName("Is Started")]
        public Boolean Start { get; set; }

        /// <summary>
        /// isActive defaults to true and is stored in Start, so new
        /// ViewUsageEvent(AlriniaView.Help, instance) yields View "Help" and Start "True".
        /// </summary>
        public ViewUsageEvent(AlriniaView view, string viewInstance, Boolean isActive = true) : base(nameof(ViewUsageEvent))
        {
            View = view;
            ViewInstance = viewInstance;
            Start = isActive;
        }

        /// <summary>
        /// View is written by enum member name, for example "LiveView". Renaming a AlriniaView
        /// member therefore changes the reported value.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>()
            {
                {nameof(View), View.ToString()},
                {nameof(ViewInstance), ViewInstance},
                {nameof(Start), Start.ToString()}
            };
        }
    }
}
