/*
 * Plain holder of four settable strings for a report's header and device identifiers; the empty
 * constructor leaves all of them null.
 */
namespace Alrinia.FX.App.CDT2.Ui.MaintenanceInfo
{
    public class PrintReportDataContext
    {
        public PrintReportDataContext ()
        {

        }

        public string Header { get; set; }

        public string OrderNumber { get; set; }

        public string SerialNumber { get; set; }

        public string DeviceType { get; set; }
    }
}
