/*
 * Holds chart viewer display options, with the menu and status bars shown by default, plus an
 * origin file name.
 */
namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Settings
{
    public class ChartViewerSettings
    {
        public bool ShowMenuBar { get; set; } = true;
        public bool ShowStatusBar { get; set; } =true;
        public string OriginFileName { get; set; }
    }
}
