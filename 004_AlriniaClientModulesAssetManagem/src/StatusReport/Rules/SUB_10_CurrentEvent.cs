namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System.Collections.Generic;
    using System.Linq;
    using Alrinia.Common.General.Actuator;
    using EventLog;
    using EventLog.Events;
    using Snapshot;
    using KPI;
    using System;

    /// <summary>
    /// Class for handling rules related to the current event.
    /// </summary>
    public class SUB_10_CurrentEvent : SUB_Base
    {
        /// <summary>
        /// Collects the events that fall within a configurable number of days before the snapshot
        /// write time.
        /// </summary>
        public const string Id = "SUB_10";

        /// <summary>
        /// This key is shared with the config store and set from the variable declared below, with
        /// a default of 90 days and a minimum of 1.
        /// </summary>
        public const string EVENT_NOT_OLDER_TAG = "CompValTag";

        /// <summary>
        /// Gets SUB_10 ID.
        /// </summary>
        public override string ID => Id;

        /// <summary>
        /// Gets SUB_10 current revision.
        /// </summary>
        public override uint LatestRevision => 1;

        /// <summary>
        /// Gets list with filtered event.
        /// </summary>
        public List<EventBase> FilteredEvents { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="reportRuleConfigs">Given report rule configs.</param>
        /// <param name="subRules">Given sub rule configs.</param>
        public SUB_10_CurrentEvent(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
            : base(reportRuleConfigs, subRules)
        {
        }

        /// <summary>
        ///  Updates SUB rule with needed parameters.
        /// </summary>
        /// <param name="snapshotFile">Used snapshot file.</param>
        /// <param name="kpiDataSet">Used data set file.</param>
        /// <param name="actuatorName">Used actuator name.</param>
        public override void UpdateFile(SnapshotFile snapshotFile, KPIDataSet kpiDataSet, string actuatorName)
        {
            // Clears the results of the previous snapshot, so FilteredEvents stays null until the
            // next analysis runs.
            FilteredEvents?.Clear();
            FilteredEvents = null;

            base.UpdateFile(snapshotFile, kpiDataSet, actuatorName);
        }

        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            return new List<ComparisonVariable>()
            {
                new ComparisonVariable(EVENT_NOT_OLDER_TAG, "Ereignis nicht älter als", "days",
                    90, 1, decimal.MaxValue, 1)
            };
        }

        /// <summary>
        /// Analyze method depending on revision.
        /// </summary>
        /// <param name="revision">Revision to be used.</param>
        /// <returns>AnalyzationResult based on analyze.</returns>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return this.AnalyzeImplRev1();
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            // The value is cast to int days; a decimal above int.MaxValue makes the cast throw.
            TimeSpan validTimeSpan = new TimeSpan((int)GetVariable(EVENT_NOT_OLDER_TAG), 0, 0, 0);
            FilteredEvents = new List<EventBase>();

            var snapshotCreationDate = SnapshotFile.GetLastWriteTimeUTC();

            // MinValue means no usable write time was found; FilteredEvents is then left empty,
            // not null.
            if (snapshotCreationDate == DateTime.MinValue)
            {
                return new AnalyzationResult(AnalyzationResultType.OutOfRange);
            }

            //Add all events which are newer than validTimeSpan
            FilteredEvents.AddRange(this.EventsSub1.Where(x => snapshotCreationDate - x.TimeStamp <= validTimeSpan)
                .ToList());

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
