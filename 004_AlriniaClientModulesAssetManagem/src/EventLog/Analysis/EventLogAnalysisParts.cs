/*
 * Base for one piece of event log analysis, fed through a start call, one Analyze call per event,
 * Interruption calls that carry a time, and an end call, all judged against the shared
 * AnalyzableRange.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis
{
  public abstract class EventLogAnalysisParts
  {
    internal abstract void Interruption(DateTime time);
    internal abstract void Analyze(EventBase logEvent);
    internal abstract void AnalyzationStart();
    internal abstract void AnalyzationEnd(List<EventBase> eventsLaterThanAnalyzableRange);

    internal DateCouple AnalyzableRange { get; set; }
  }
}
