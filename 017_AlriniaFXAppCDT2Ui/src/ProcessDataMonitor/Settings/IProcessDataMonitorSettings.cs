/*
 * Settings for the default directory and the log file directory, plus flags for remembering the
 * last directory and creating a log file automatically.
 */
namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Settings
{
    public interface IProcessDataMonitorSettings
    {
        string DefaultDirectory { get; set; }
        string LogFilesDirectory { get; set; }
        bool SaveRecentlySelectedDir { get; set; }
        bool CreateAutoLogFile { get; set; }
    }
}
