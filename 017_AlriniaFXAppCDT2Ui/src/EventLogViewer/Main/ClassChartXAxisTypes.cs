namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

/// <summary>
/// What the event log's x axis shows: the events' time stamps (DateTime), their running number
/// (Index), or nothing yet (Empty, before any events are loaded).
/// </summary>
public enum ClassChartXAxisTypes
{
    Empty,
    DateTime,
    Index
}
