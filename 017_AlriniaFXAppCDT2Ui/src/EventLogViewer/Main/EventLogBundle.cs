/*
 * Holds an event log together with the display wrappers made for its events.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main
{
    public class EventLogBundle
    {
        #region Properties

        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<UiEventBase> UiEventBases { get; set; } = new();

        public EventLog EventLog { get; set; }

        #endregion
    }
}
