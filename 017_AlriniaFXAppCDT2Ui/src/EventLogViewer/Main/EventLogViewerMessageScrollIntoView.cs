/*
 * Message asking the view to scroll to a timestamp, which is stored unchanged in
 * TimeStampCorrected.
 */
using System;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

public class EventLogViewerMessageScrollIntoView : EventLogViewerMessage
{

    public DateTime TimeStampCorrected { get; }

    public EventLogViewerMessageScrollIntoView(DateTime timeStamp)
    {
        TimeStampCorrected = timeStamp;
    }
}
