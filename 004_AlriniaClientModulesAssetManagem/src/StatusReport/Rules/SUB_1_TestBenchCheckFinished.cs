/*
 * Finds when the device's test bench check finished and keeps the event log entries recorded after
 * that point shifted by a configurable number of days. The time comes from the first log event
 * with class 34 and code 2176. Failing that, it comes from config parameter PRM_2176 parsed as a
 * German-format date, and then from the serial number. Other code reads the shifted date and the
 * filtered list through the public properties once analysis has run; UpdateFile empties and drops
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// SUB_1 status report sub rule
    /// </summary>
    public class SUB_1_TestBenchCheckFinished : SUB_Base
    {
        public override string ID => "SUB_1";

        public override uint LatestRevision => 1;

        #region Prefetched data

        /// <summary>
        /// Found time plus the day offset, not the raw finish time; null when no time could be
        /// found.
        /// </summary>
        public DateTime? TestBenchCheckFinishedDate { get; private set; }

        /// <summary>
        /// Events which occured after the test bench check was finished
        /// </summary>
        public List<EventBase> FilteredEvents { get; private set; }

        #endregion Prefetched data

        public SUB_1_TestBenchCheckFinished(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
          : base(reportRuleConfigs, subRules)
        {

        }

        public override void UpdateFile(SnapshotFile snapshotFile, KPIDataSet kpiDataSet, string actuatorName)
        {
            // Clearing before nulling also empties the list for anyone still holding the old
            // reference.
            FilteredEvents?.Clear();
            FilteredEvents = null;

            base.UpdateFile(snapshotFile, kpiDataSet, actuatorName);
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {

            AnalyzationResult result;

            switch (revision)
            {
                case 1:

                    result = AnalyzeImplRev1();
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }

            return result;
        }

        private const string CompValDateOffsetTag = "DateOffsetTag";

        /// <summary>
        /// Declares a single day offset under CompValDateOffsetTag, which AnalyzeImplRev1 reads
        /// back through GetVariable.
        /// </summary>
        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            return new List<ComparisonVariable>
            {
                new ComparisonVariable(CompValDateOffsetTag, "Datums offset", "days", 28, 0, decimal.MaxValue, 1)
            };
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            DateTime? testBenchCheckFinishedTimeStamp = null;
            var invalidDatum = false;
            string testRunDate = null;

            var events = SnapshotFile.GetDeviceEventLogFile().EventLog.EventListOrdered;

            // The first matching event in EventListOrdered wins; the result is null when no such
            // event exists.
            testBenchCheckFinishedTimeStamp = events.FirstOrDefault(x => x.ClassId == 34 && x.CodeId == 2176)?.TimeStamp;
            if (!testBenchCheckFinishedTimeStamp.HasValue)
            {
                testRunDate = SnapshotFile.GetDeviceConfigFile()?.Dataset.Parameter.FirstOrDefault(x => x.Id == "PRM_2176")?.Value;
                try
                {
                    // A missing config or parameter leaves testRunDate null, which DateTime.Parse
                    // rejects by throwing, so that path also ends in the serial fallback.
                    testBenchCheckFinishedTimeStamp = DateTime.Parse(testRunDate, new CultureInfo("de-DE"), DateTimeStyles.AllowWhiteSpaces);
                }
                catch (Exception)
                {
                    invalidDatum = true;
                }

                // DateTime.MinValue also counts as no date and triggers the fallback.
                if (invalidDatum || testBenchCheckFinishedTimeStamp == DateTime.MinValue)
                {
                    // fall back to serial number information
                    testBenchCheckFinishedTimeStamp = RuleBase.GetDateFromSerial(SnapshotFile.SerialNumber);
                }

            }

            // The offset is cast to int, dropping any fraction; with finish time T and a value of
            // 28, the cutoff is T plus 28 days.
            TestBenchCheckFinishedDate = testBenchCheckFinishedTimeStamp?.AddDays((int)GetVariable(CompValDateOffsetTag));

            // Keeps strictly later events only; with a null cutoff every comparison is false and
            // the list is empty.
            FilteredEvents = events.Where(x => x.TimeStamp > TestBenchCheckFinishedDate).ToList();

            // The status depends only on whether a finish time was found, not on the filtered
            // events.
            return new AnalyzationResult(testBenchCheckFinishedTimeStamp.HasValue ? AnalyzationResultType.OK : AnalyzationResultType.ErrorPending);
        }
    }
}
