/*
 * Plain holder for the monitor's default directory, remembered-directory flag and automatic log
 * file options; it implements IProcessDataMonitorSettings and has no logic of its own.
 */
namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Settings
{
    public class ProcessDataMonitorSettings : IProcessDataMonitorSettings
    {
        public string DefaultDirectory { get; set; }

        public bool SaveRecentlySelectedDir { get; set; }

        public bool CreateAutoLogFile { get; set; }

        public string LogFilesDirectory { get; set; }
    }
}
