/*
 * Wraps a single notification string for passing around as a message.
 */
namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main
{
    public class ProcessDataMonitorMessage
    {
        public string Notification { get; set; }
    }
}
