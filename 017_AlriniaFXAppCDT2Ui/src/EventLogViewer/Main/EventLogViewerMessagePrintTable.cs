/*
 * Message carrying the commissioning number, device type, header and works number for printing the
 * event table; all four values are set once in the constructor and are read-only.
 */
namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

public class EventLogViewerMessagePrintTable : EventLogViewerMessage
{
    public string CommissioningNumber { get; }
    public string DeviceType { get; }
    public string Header { get; }
    public string WorksNumber { get; }

    public EventLogViewerMessagePrintTable(string comissionigNumber, string deviceType, string header,
        string worksNumber)
    {
        CommissioningNumber = comissionigNumber;
        DeviceType = deviceType;
        Header = header;
        WorksNumber = worksNumber;
    }
}
