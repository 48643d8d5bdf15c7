/*
 * Message carrying the time span by which event timestamps are to be corrected.
 */
using System;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

public class EventLogViewerMessageTimeStampCorrected : EventLogViewerMessage
{
    public TimeSpan TimeSpanToCorrect { get; }
    public EventLogViewerMessageTimeStampCorrected(TimeSpan timeSpanToCorrect)
    {
        TimeSpanToCorrect = timeSpanToCorrect;
    }
}
