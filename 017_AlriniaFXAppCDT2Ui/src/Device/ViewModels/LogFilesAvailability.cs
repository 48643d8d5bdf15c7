/*
 * Two settable flags saying whether an event log and chart files are available.
 */
namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class LogFilesAvailability
    {
        public bool EventLogAvailable { get; set; }

        public bool ChartFilesAvailable { get; set; }
    }
}
