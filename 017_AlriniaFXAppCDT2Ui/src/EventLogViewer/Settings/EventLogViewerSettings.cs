/*
 * Holds event log viewer options as plain settable properties; only the menu bar and status bar
 * flags start true, and the rest start null or false.
 */
namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Settings
{
    public class EventLogViewerSettings
    {
        public string DefaultDirectory { get; set; }
        public bool SaveRecentlySelectedDir { get; set; }

        public string StartThroughFileName { get; set; }
        public string OriginFileName { get; set; }

        public bool ShowMenuBar { get; set; } = true;
        public bool ShowStatusBar { get; set; } = true;
    }
}
