using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis
{
    /// <summary>
    /// Runs the enabled analysis parts over a time range of events and collects their results in
    /// one set of values.
    /// </summary>
    public class EventLogAnalysis
    {
        private readonly EventLog _eventLog;

        private readonly List<EventLogAnalysisParts> _eventLogAnalysisParts = new List<EventLogAnalysisParts>();

        public EventLogAnalysisUptime UptimeAnalysis { get; }

        public EventLogAnalysisMotor MotorAnalysis { get; }

        public EventLogAnalysisEventCounter EventCounterAnalysis { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventLogAnalysis"/> class.
        /// </summary>
        /// <param name="eventLog">The event log loader instance which takes the event logger files.</param>
        /// <param name="valuesToAnalyze">Values to analyze.</param>
        /// <param name="classIdsToCount">Class identifiers to count. (Default: all.)</param>
        public EventLogAnalysis(EventLog eventLog, EventLogAnalysisValueFlags valuesToAnalyze, IList<EventClasses> classIdsToCount = null)
        {
            _eventLog = eventLog;

            // Each flag adds one part; any property whose flag is not set stays null, and
            // AnalyzeRange skips it.
            if ((valuesToAnalyze & EventLogAnalysisValueFlags.UpTime) > 0)
            {
                UptimeAnalysis = new EventLogAnalysisUptime();
                _eventLogAnalysisParts.Add(UptimeAnalysis);
            }

            if ((valuesToAnalyze & EventLogAnalysisValueFlags.MotorRun) > 0)
            {
                MotorAnalysis = new EventLogAnalysisMotor();
                _eventLogAnalysisParts.Add(MotorAnalysis);
            }

            if ((valuesToAnalyze & EventLogAnalysisValueFlags.EventCounter) > 0)
            {
                // A null list means all classes are counted.
                EventCounterAnalysis = new EventLogAnalysisEventCounter(classIdsToCount);
                _eventLogAnalysisParts.Add(EventCounterAnalysis);
            }
        }

        /// <summary>
        /// Analyzes the events loaded into the event log for important (health relevant) values.
        /// </summary>
        /// <param name="eventLogAnalysisValues">The EventLogAnalysisValues to store.</param>
        /// <param name="onlyRingBuffer">If set to <c>true</c> only the events of the ring buffer will be analyzed. 
        /// (Default. If all events of all AC2 event log files should be analyzed set to false.)</param>
        /// <returns>Returns true if data could be analyzed.</returns>
        public bool AnalyzeOverallEvents(out EventLogAnalysisValues eventLogAnalysisValues, bool onlyRingBuffer = true)
        {
            // The out value is assigned first so callers get an invalid result on the early
            // return.
            eventLogAnalysisValues = new EventLogAnalysisValues(false);

            if (!_eventLog.ValidTimeStamps)
            {
                return false;
            }

            // The range is always the ring buffer span; onlyRingBuffer only decides whether
            // read-only events inside it are included.
            eventLogAnalysisValues = AnalyzeRange(_eventLog.RingBufferStartEndCouple, onlyRingBuffer);

            return true;
        }

        /// <summary>
        /// Analyzes the events of all loaded event log files for important (health relevant) values.
        /// </summary>
        /// <returns>Returns Dictionary with the file dates and the analysis values.</returns>
        public bool AnalyzeFilesEvents(out Dictionary<DateTime, EventLogAnalysisValues> analysisValuesDict)
        {
            analysisValuesDict = new Dictionary<DateTime, EventLogAnalysisValues>();
            foreach (var eventLogFile in _eventLog.EventLogFilesOrdered)
            {
                // Only the writable region of each file is analyzed; a file without one gets an
                // invalid entry keyed by its write time.
                var fileRegion = eventLogFile.FileRegions.FirstOrDefault(x => !x.IsReadOnly);
                if (fileRegion?.EventsStartEndCouple == null)
                {
                    // Two files with the same LastTimeWriteUTC would throw on Add.
                    analysisValuesDict.Add(eventLogFile.LastTimeWriteUTC, new EventLogAnalysisValues(false));
                    continue;
                }

                var analysisValues = AnalyzeRange(fileRegion.EventsStartEndCouple);
                analysisValuesDict.Add(eventLogFile.LastTimeWriteUTC, analysisValues);
            }

            return true;
        }

        #region AnalyzeRangeAsync

        /// <summary>
        /// Analyzes the entered range of events.
        /// </summary>
        /// <param name="analyzableRange">The event time range to analyze.</param>
        /// <param name="onlyRingBuffer">If set to <c>true</c> only the events of the ring buffer will be analyzed. </param>
        /// <returns>Returns EventLogAnalysisValues of the entered range.</returns>
        public async Task<EventLogAnalysisValues> AnalyzeRangeAsync(DateCouple analyzableRange,
                                                                    bool onlyRingBuffer = true)
        {
            // AnalyzeRange changes the shared analysis parts, so parallel calls on one instance
            // are not independent.
            return await Task.Run(() =>
            {
                return AnalyzeRange(analyzableRange, onlyRingBuffer);
            });
        }
        #endregion

        /// <summary>
        /// Analyzes the entered range of events.
        /// </summary>
        /// <param name="analyzableRange">The event time range to analyze.</param>
        /// <param name="onlyRingBuffer">If set to <c>true</c> only the events of the ring buffer will be analyzed.</param>
        /// <returns>Returns EventLogAnalysisValues of the entered range.</returns>
        public EventLogAnalysisValues AnalyzeRange(DateCouple analyzableRange, bool onlyRingBuffer = true)
        {
            var analysisvalues = new EventLogAnalysisValues(false);

            if (analyzableRange == null)
            {
                return analysisvalues;
            }

            // Only the end is bounded; events before StartDate are passed on too, and each part
            // uses AnalyzableRange to handle them.
            var eventsInAnalyzableRange = _eventLog.EventListOrdered.Where(x => x.TimeStamp <= analyzableRange.EndDate &&
                                                                                                        (!onlyRingBuffer || !x.ReadOnly))
                                                                                         .ToList();

            // Later writable events let the parts close states still open at the range end, such
            // as a motor still running.
            var eventsLaterThanAnalyzableRange =
                _eventLog.EventListOrdered.Where(x => x.TimeStamp > analyzableRange.EndDate &&
                                                                     !x.ReadOnly).ToList();

            if (!eventsInAnalyzableRange.Any()) return analysisvalues;
            if (!_eventLogAnalysisParts.Any()) return analysisvalues;

            // The range must be set before AnalyzationStart, because the parts reset their state
            // from it.
            _eventLogAnalysisParts.ForEach(x => x.AnalyzableRange = analyzableRange);
            _eventLogAnalysisParts.ForEach(x => x.AnalyzationStart());

            foreach (var logEvent in eventsInAnalyzableRange)
            {
                // An interruption event is not also passed to Analyze; it only tells the parts to
                // break their running intervals.
                if (CheckInterruption(logEvent))
                {
                    _eventLogAnalysisParts.ForEach(x => x.Interruption(logEvent.TimeStamp));
                    continue;
                }

                _eventLogAnalysisParts.ForEach(x => x.Analyze(logEvent));
            }

            // End-of-range handling runs after every event has been processed, so totals are
            // complete first.
            _eventLogAnalysisParts.ForEach(x => x.AnalyzationEnd(eventsLaterThanAnalyzableRange));

            if (UptimeAnalysis != null)
            {
                analysisvalues.UptimePercentage.Value = UptimeAnalysis.UptimePercentage;
            }

            if (MotorAnalysis != null)
            {
                analysisvalues.MotorBreakTime.Value = MotorAnalysis.BreakTime;
                analysisvalues.MotorBreakTimePercentage.Value = MotorAnalysis.BreakTimePercentage;
                analysisvalues.MotorRunCloseTime.Value = MotorAnalysis.RunsCloseTime;
                analysisvalues.MotorRunOpenTime.Value = MotorAnalysis.RunsOpenTime;
                analysisvalues.MotorRunTime.Value = MotorAnalysis.RunningTime;
                analysisvalues.MotorRunTimePercentage.Value = MotorAnalysis.RunningTimePercentage;
                analysisvalues.MotorStarts.Value = MotorAnalysis.Starts;
                analysisvalues.MaxMotorStartsPerHour = MotorAnalysis.MaxStartsPerHour;
                analysisvalues.MaxMotorRunningTimePerHour = MotorAnalysis.MaxRunningTimePerHour;
                analysisvalues.MedianMotorStartsPerHour = MotorAnalysis.MedianStartsPerHour;
                analysisvalues.MedianMotorRunningTimePerHour = MotorAnalysis.MedianRunningTimePerHour;
                analysisvalues.ShortestRunningTime.Value = MotorAnalysis.ShortestRunningTime;
            }

            if (EventCounterAnalysis != null)
            {
                analysisvalues.RotationDirectionIncorrectCount.Value = EventCounterAnalysis.RotationDirectionIncorrectCount;
                analysisvalues.MostFrequentError = EventCounterAnalysis.MostFrequentError;
                analysisvalues.LastOccurredError.Value = EventCounterAnalysis.LastOccurredError;
                analysisvalues.LongestPendingError = EventCounterAnalysis.LongestPendingError;
                analysisvalues.ClassIdErrosDict = EventCounterAnalysis.ClassIdErrosDict;
            }

            analysisvalues.AnalyseStart = analyzableRange.StartDate;
            analysisvalues.AnalyseEnd = analyzableRange.EndDate;
            // The percentage is computed over the requested range.
            analysisvalues.AnalyzablePercentage.Value = CalcAnalyzablePercentage(analyzableRange);
            analysisvalues.IsValid = true;
            return analysisvalues;
        }

        /// <summary>
        /// Checks if current log event is an interruption.
        /// </summary>
        /// <param name="logEvent">Log event to check.</param>
        /// <returns>Returns true if log event is an interruption.</returns>
        private bool CheckInterruption(EventBase logEvent)
        {

            // An event counts as an interruption if an interrupt gap starts at its time stamp, or
            // if it is system code 7.
            if (_eventLog.InterruptDateCouples.Any(x => x.StartDate == logEvent.TimeStamp) ||
                (logEvent.Class == EventClasses.System && logEvent.CodeId == 7))
            {
                // Interrupted
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calculates the percentage of the analyzable range in relation to the uninterrupted event data.
        /// </summary>
        /// <param name="analyzableRange">Analyzable date range to calculate the percentage.</param>
        /// <returns>Returns the percentage of the analyzable range in relation to the uninterrupted event data.</returns>
        private double CalcAnalyzablePercentage(DateCouple analyzableRange)
        {
            var interruptTimeSpan = new TimeSpan();

            foreach (var interruptDateCouple in _eventLog.InterruptDateCouples)
            {
                // Interrupts wholly outside the range add nothing; touching at an edge counts as
                // outside.
                if (interruptDateCouple.EndDate <= analyzableRange.StartDate
                    || interruptDateCouple.StartDate >= analyzableRange.EndDate)
                {
                    continue;
                }

                // An interrupt covering the whole range sets the total to the full range and ends
                // the loop.
                if (interruptDateCouple.StartDate <= analyzableRange.StartDate
                    && interruptDateCouple.EndDate >= analyzableRange.EndDate)
                {
                    interruptTimeSpan = analyzableRange.TimeSpan;
                    break;
                }
                if (interruptDateCouple.StartDate >= analyzableRange.StartDate
                    && interruptDateCouple.EndDate <= analyzableRange.EndDate)
                {
                    interruptTimeSpan = interruptTimeSpan.Add(interruptDateCouple.EndDate - interruptDateCouple.StartDate);
                    continue;
                }
                // An interrupt overlapping the start counts only from the range start to its end;
                // for example, range 10:00 to 12:00 and interrupt 09:30 to 10:30 add 30 minutes.
                if (interruptDateCouple.StartDate <= analyzableRange.StartDate
                    && interruptDateCouple.EndDate <= analyzableRange.EndDate)
                {
                    interruptTimeSpan = interruptTimeSpan.Add(interruptDateCouple.EndDate - analyzableRange.StartDate);
                    continue;
                }
                if (interruptDateCouple.StartDate >= analyzableRange.StartDate
                    && interruptDateCouple.EndDate >= analyzableRange.EndDate)
                {
                    interruptTimeSpan = interruptTimeSpan.Add(analyzableRange.EndDate - interruptDateCouple.StartDate);
                    continue;
                }
            }

            var analyzableTicks = analyzableRange.TimeSpan.Ticks;

            // A zero-length range has nothing to divide by and is reported as fully analyzable.
            if (analyzableTicks == 0)
            {
                return 100;
            }

            // For example, a 10 hour range with 1 hour of interrupts gives 100 - 10 = 90.
            return 100 - ((interruptTimeSpan.Ticks / (double)analyzableTicks) * 100);
        }
    }
}
