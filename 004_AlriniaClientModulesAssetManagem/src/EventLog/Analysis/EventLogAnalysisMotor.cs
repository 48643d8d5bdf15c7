/*
 * Rebuilds open and close motor runs from command events and derives running-time and start
 * statistics for the analysable range. Analyze and Interruption are fed events in time order
 * between AnalyzationStart and AnalyzationEnd. Both directions share the run list and the most
 * recent bundle, and each direction keeps its own last 0/1 command value. AnalyzationEnd settles
 * runs still open at the range end and then computes the totals, the shortest run and, for ranges
 * of an hour or more, the per-hour maximum and median.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis.Models;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis
{
	public class EventLogAnalysisMotor : EventLogAnalysisParts
	{
		#region Private members

		/// <summary>
		/// Last 0/1 command value per direction; it is updated even for events before the range
		/// start, so a run already going when the range opens is still detected.
		/// </summary>
		int _lastRunsOpenValue;
		int _lastRunsCloseValue;

		/// <summary>
		/// Most recent bundle of either direction, which a later stop, interruption or end-of-range
		/// check finishes or removes.
		/// </summary>
		RunBundle _lastRunBundle;

		KPIDateCoupleValue<int> _maxStartsPerHour;
		KPIDateCoupleValue<TimeSpan> _maxRunningTimePerHour;
		KPIDateCoupleValue<int> _medianStartsPerHour;
		KPIDateCoupleValue<TimeSpan> _medianRunningTimePerHour;

		#endregion


		#region Properties

		public List<RunBundle> RunBundleList { get; } = new List<RunBundle>();

		internal TimeSpan RunsOpenTime { get; private set; }
		internal TimeSpan RunsCloseTime { get; private set; }
		/// <summary>
		/// Sum of both directions, e.g. 2 h open plus 30 min close gives 2.5 h; a 10 h range then
		/// yields a RunningTimePercentage of 25.
		/// </summary>
		internal TimeSpan RunningTime { get { return RunsCloseTime + RunsOpenTime; } }
		internal double RunningTimePercentage { get { return RunningTime.TotalSeconds / AnalyzableRange.TimeSpan.TotalSeconds * 100d; } }
		internal TimeSpan BreakTime { get { return AnalyzableRange.TimeSpan - RunningTime; } }
		internal double BreakTimePercentage { get { return BreakTime.TotalSeconds / AnalyzableRange.TimeSpan.TotalSeconds * 100d; } }
		/// <summary>
		/// Only runs whose start command fell inside the range count; runs begun before it are
		/// flagged as invalid starts.
		/// </summary>
		internal uint Starts { get { return (uint)RunBundleList.Count(x => x.ValidMotorStart); } }
		/// <summary>
		/// These getters substitute an empty KPI when nothing was computed, so readers never see
		/// null.
		/// </summary>
		internal KPIDateCoupleValue<int> MaxStartsPerHour { get { return _maxStartsPerHour ?? new KPIDateCoupleValue<int>(KPIOrigin.EventLog); } private set { _maxStartsPerHour = value; } }
		internal KPIDateCoupleValue<TimeSpan> MaxRunningTimePerHour { get { return _maxRunningTimePerHour ?? new KPIDateCoupleValue<TimeSpan>(KPIOrigin.EventLog); } private set { _maxRunningTimePerHour = value; } }
		internal KPIDateCoupleValue<int> MedianStartsPerHour { get { return _medianStartsPerHour ?? new KPIDateCoupleValue<int>(KPIOrigin.EventLog); } private set { _medianStartsPerHour = value; } }
		internal KPIDateCoupleValue<TimeSpan> MedianRunningTimePerHour { get { return _medianRunningTimePerHour ?? new KPIDateCoupleValue<TimeSpan>(KPIOrigin.EventLog); } private set { _medianRunningTimePerHour = value; } }
		internal DateCouple ShortestRunningTime { get; private set; }

        #endregion


        #region Overrides

        internal override void AnalyzationStart()
		{
			RunBundleList.Clear();
			_lastRunBundle = null;

			_lastRunsOpenValue = 0;
			_lastRunsCloseValue = 0;

			MaxRunningTimePerHour = null;
			MaxStartsPerHour = null;
			MedianRunningTimePerHour = null;
			MedianStartsPerHour = null;
		}

		internal override void AnalyzationEnd(List<EventBase> eventsLaterThanAnalyzableRange)
		{
			// Runs still going at the range end are clipped or discarded before any statistics are
			// taken from the list.
			CheckFuzzy(eventsLaterThanAnalyzableRange, MoveDirection.Close, ref _lastRunsCloseValue);
			CheckFuzzy(eventsLaterThanAnalyzableRange, MoveDirection.Open, ref _lastRunsOpenValue);

			// Per-hour windows are only meaningful when the range can contain at least one full
			// hour.
			if (AnalyzableRange.TimeSpan >= TimeSpan.FromHours(1d))
			{
				// KPIs per hour:

				KPIDateCoupleValue<TimeSpan> maxRunningTimePerHour, medianRunningTimePerHour;
				GetRunningTimePerHour(out maxRunningTimePerHour, out medianRunningTimePerHour);
				MaxRunningTimePerHour = maxRunningTimePerHour;
				MedianRunningTimePerHour = medianRunningTimePerHour;

				KPIDateCoupleValue<int> maxStartsPerHour, medianStartsPerHour;
				GetStartsPerHour(out maxStartsPerHour, out medianStartsPerHour);
				MaxStartsPerHour = maxStartsPerHour;
				MedianStartsPerHour = medianStartsPerHour;
			}

			ShortestRunningTime = GetShortestRunningTime();

			RunsCloseTime = GetRunningTime(MoveDirection.Close);
			RunsOpenTime = GetRunningTime(MoveDirection.Open);
		}

		internal override void Interruption(DateTime time)
		{
			// An interruption before the range simply forgets the running state, since no bundle
			// can exist yet.
			if (time < AnalyzableRange.StartDate)
			{
				_lastRunsOpenValue = 0;
				_lastRunsCloseValue = 0;
			}
			else
			{
				CheckInterruption(time, MoveDirection.Open, ref _lastRunsOpenValue);
				CheckInterruption(time, MoveDirection.Close, ref _lastRunsCloseValue);
			}
		}

		internal override void Analyze(EventBase logEvent)
		{
			if (logEvent.Class != EventClasses.Commands)
				return;

			var valueEvent = logEvent as CommandValueEvent;
			if (valueEvent == null)
				return;

			if (valueEvent.Status != EventStatus.Good)
				return;

			// Code 117 drives the open direction and 119 the close direction.
			if (logEvent.CodeId == 117)
				CheckMotorRunEvent(valueEvent, MoveDirection.Open, ref _lastRunsOpenValue);
			else if (logEvent.CodeId == 119)
				CheckMotorRunEvent(valueEvent, MoveDirection.Close, ref _lastRunsCloseValue);
		}

        #endregion


        #region Private: Fuzzy

        void CheckFuzzy(List<EventBase> eventsLaterThanAnalyzableRange, MoveDirection moveDir, ref int lastRunValue)
		{
			// Applies only when this direction is still at 1 and the last bundle belongs to it.
			if (lastRunValue != 1 || _lastRunBundle == null || _lastRunBundle.MoveDirection != moveDir)
				return;

			int codeId;
			if (moveDir == MoveDirection.Close)
				codeId = 119;
			else if (moveDir == MoveDirection.Open)
				codeId = 117;
			else
				return;

			// The first matching later event decides: a stop clips the run to the range end, while
			// a system code 7 discards it. Events with the direction's code are cast to
			// CommandValueEvent.
			foreach (var evt in eventsLaterThanAnalyzableRange)
			{
				if (evt.CodeId == codeId && ((CommandValueEvent)evt).Value == 0)
				{
					_lastRunBundle.RunnigTime = AnalyzableRange.EndDate - _lastRunBundle.StartTimeStamp;
					return;
				}

				if (evt.Class == EventClasses.System && evt.CodeId == 7)
				{
					RunBundleList.Remove(_lastRunBundle);
					return;
				}
			}
		}

        #endregion


        #region Private: Interruption

        void CheckInterruption(DateTime interruptionTime, MoveDirection moveDir, ref int lastRunValue)
		{
			// Acts only on a direction that is currently running.
			if (lastRunValue != 1)
				return;

			if (_lastRunBundle != null)
			{
				// A running bundle cut off by an interruption is dropped, not kept with a partial
				// duration.
				if (_lastRunBundle.MoveDirection == moveDir)
					RunBundleList.Remove(_lastRunBundle);
			}
			else
				CreateNewRunBundle(AnalyzableRange.StartDate, interruptionTime, moveDir, false);

			// Resetting here means the next 0 command is not treated as the end of a run.
			lastRunValue = 0;
		}

        #endregion

        #region Private: RunBundles

        void CreateNewRunBundle(DateTime startTime, DateTime? endTime, MoveDirection moveDir, bool validMotorStart)
		{
			// With a null end the lifted subtraction is null, giving zero running time until a
			// stop sets it.
			var time = endTime - startTime;
			_lastRunBundle = new RunBundle
			{
				ValidMotorStart = validMotorStart,
				MoveDirection = moveDir,
				StartTimeStamp = startTime,
				RunnigTime = time ?? TimeSpan.Zero
			};

			RunBundleList.Add(_lastRunBundle);
		}

		DateCouple GetShortestRunningTime()
		{
			// Ties keep list order, so the earliest-added of equally short runs wins.
			var shortestRunningTimeBundle = RunBundleList.OrderBy(x => x.RunnigTime).FirstOrDefault();
			if (shortestRunningTimeBundle != null)
				return DateCouple.Create(shortestRunningTimeBundle.StartTimeStamp, shortestRunningTimeBundle.EndTimeStamp);
			return null;
		}

		TimeSpan GetRunningTime(MoveDirection moveDir)
		{
			var runBundles = RunBundleList;
			if (runBundles == null)
				return TimeSpan.Zero;

			return runBundles.Where(x => x.MoveDirection == moveDir).Select(y => y.RunnigTime).Aggregate(new TimeSpan(), (p, v) => p.Add(v));
		}

		void GetStartsPerHour(out KPIDateCoupleValue<int> maximum, out KPIDateCoupleValue<int> median)
		{
			maximum = new KPIDateCoupleValue<int>(KPIOrigin.EventLog);
			median = new KPIDateCoupleValue<int>(KPIOrigin.EventLog);
			if (RunBundleList == null)
				return;

			// Only valid starts are counted, and each one opens its own one-hour window.
			var runBundles = RunBundleList.Where(x => x.ValidMotorStart).ToList();

			var startsPerHour = new List<KPIDateCoupleValue<int>>();
			foreach (var runBundle in runBundles)
			{
				// E.g. valid starts at 10:00, 10:20 and 11:10 give counts 2, 1 and 1 for the
				// windows opened by each.
				var startsInHour = runBundles.Count(x => RunBundlesInOneHourPredicate(x, runBundle));
				startsPerHour.Add(new KPIDateCoupleValue<int>(startsInHour, DateCouple.Create(runBundle.StartTimeStamp, runBundle.StartTimeStamp.AddHours(1d)), KPIOrigin.EventLog));
			}

			if (!startsPerHour.Any())
				return;

			startsPerHour = startsPerHour.OrderByDescending(x => x.Value).ToList();
			maximum = startsPerHour.First();
			// After the descending sort, index Count/2 is the median; with counts 2, 1, 1 it is 1,
			// and with an even count it is the lower of the two middle values.
			median = startsPerHour[startsPerHour.Count / 2];
		}

		void GetRunningTimePerHour(out KPIDateCoupleValue<TimeSpan> maximum, out KPIDateCoupleValue<TimeSpan> median)
		{
			maximum = new KPIDateCoupleValue<TimeSpan>(KPIOrigin.EventLog);
			median = new KPIDateCoupleValue<TimeSpan>(KPIOrigin.EventLog);
			if (RunBundleList == null)
				return;

			var runningTimePerHour = new List<KPIDateCoupleValue<TimeSpan>>();

			// Works on a copy, so the clipped bundles built below never reach RunBundleList.
			var list = new List<RunBundle>(RunBundleList);

			foreach (var runBundle in list)
			{
				var runningTime = list.Where(x => RunBundlesInOneHourPredicate(x, runBundle)).ToList();
				if (runningTime.Any())
				{
					// Only the last bundle in the window can run past its end when runs are added
					// in time order; it is replaced by a copy cut at the window end.
					var lastRun = runningTime.Last();
					if (lastRun.EndTimeStamp > runBundle.StartTimeStamp.AddHours(1d))
					{
						runningTime.Remove(lastRun);
						runningTime.Add(new RunBundle
						{
							MoveDirection = lastRun.MoveDirection,
							StartTimeStamp = lastRun.StartTimeStamp,
							ValidMotorStart = true,
							RunnigTime = runBundle.StartTimeStamp.AddHours(1d) - lastRun.StartTimeStamp
						});
					}

					var time = runningTime.Select(y => y.RunnigTime).Aggregate(new TimeSpan(), (p, v) => p.Add(v));
					runningTimePerHour.Add(new KPIDateCoupleValue<TimeSpan>(time, DateCouple.Create(runBundle.StartTimeStamp, runBundle.StartTimeStamp.AddHours(1d)), KPIOrigin.EventLog));
				}
			}

			if (!runningTimePerHour.Any())
				return;

			runningTimePerHour = runningTimePerHour.OrderByDescending(x => x.Value).ToList();
			maximum = runningTimePerHour.First();
			// Same median choice as for starts: the element at Count/2 after the descending sort.
			median = runningTimePerHour[runningTimePerHour.Count / 2];
		}

		KPIDateCoupleValue<PhysicalQuantity<double>> GetRunningTimePerHourPercentage(KPIDateCoupleValue<TimeSpan> runningTimePerHour)
		{
			if (runningTimePerHour == null)
				return null;

			// The fraction of one hour as a percentage, e.g. 30 min gives 0.5 × 100 = 50 %.
			return new KPIDateCoupleValue<PhysicalQuantity<double>>(new PhysicalQuantity<double>(runningTimePerHour.Value.TotalHours * 100, string.Empty, "%") { Truncate = true }, runningTimePerHour.DateCouple, KPIOrigin.EventLog);
		}

		KPIDateCoupleValue<PhysicalQuantity<double>> GetRunningTimePerHourMinutes(KPIDateCoupleValue<TimeSpan> runningTimePerHour)
		{
			if (runningTimePerHour == null)
				return null;

			// The same per-hour value expressed in minutes, keeping the window's DateCouple.
			return new KPIDateCoupleValue<PhysicalQuantity<double>>(new PhysicalQuantity<double>(runningTimePerHour.Value.TotalMinutes, string.Empty, "min") { Truncate = true }, runningTimePerHour.DateCouple, KPIOrigin.EventLog);
		}

		static bool RunBundlesInOneHourPredicate(RunBundle currentBundle, RunBundle checkBundle)
		{
			if (currentBundle == null || checkBundle == null) return false;
			// True when currentBundle starts in the half-open hour [checkBundle start, start + 1
			// h); the check bundle itself always matches.
			return currentBundle.StartTimeStamp < checkBundle.StartTimeStamp.AddHours(1d) && currentBundle.StartTimeStamp >= checkBundle.StartTimeStamp;
		}

        #endregion


        #region Private: Check motor run event

        void CheckMotorRunEvent(CommandValueEvent valueEvent, MoveDirection moveDir, ref int lastRunValue)
		{
			if (valueEvent.Value == 1)
			{
				// A start is recorded only on a 0→1 change inside the range; repeated 1 values do
				// not open a second bundle.
				if (valueEvent.TimeStamp >= AnalyzableRange.StartDate && lastRunValue == 0)
					CreateNewRunBundle(valueEvent.TimeStamp, null, moveDir, true);
				lastRunValue = valueEvent.Value;
			}
			else if (valueEvent.Value == 0)
			{
				if (valueEvent.TimeStamp >= AnalyzableRange.StartDate && lastRunValue == 1)
				{
					// The stop finishes the most recent bundle; if no bundle exists yet, the run
					// began before the range, so one is created from the range start without a
					// valid start.
					if (_lastRunBundle != null)
						_lastRunBundle.RunnigTime = valueEvent.TimeStamp - _lastRunBundle.StartTimeStamp;
					else
						CreateNewRunBundle(AnalyzableRange.StartDate, valueEvent.TimeStamp, moveDir, false);
				}
				// The state follows every 0 command, including those before the range start.
				lastRunValue = valueEvent.Value;
			}
		}

        #endregion
    }
}
