/*
 * Status-report sub-rule SUB_9 that checks a caller-supplied event list for an event with a given
 * class and code ID that follows anything other than a value-1 event of class 3, 11, 14 or 22.
 * SetParamter must supply the IDs and the list before analysis. UpdateFile clears the IDs again,
 * so each new snapshot needs a fresh call. The first offending event is exposed through
 * LastErrorEvent.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SUB_9_FirstError : SUB_Base
    {
        #region Fields
        private ushort? _classId;
        private ushort? _codeId;
        private List<EventBase> _relevantEvents;
        #endregion

        #region Properties
        public override string ID => "SUB_9";
        public override uint LatestRevision => 1;
        /// <summary>
        /// Set only when analysis finds an offending event; an OK result leaves any earlier value
        /// in place.
        /// </summary>
        internal EventBase LastErrorEvent { get; private set; } = null;
        #endregion

        #region Construction
        public SUB_9_FirstError(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
            : base(reportRuleConfigs, subRules)
        {
        }

        public void SetParamter(ushort classId, ushort codeId, List<EventBase> relevantEvents)
        {
            _classId = classId;
            _codeId = codeId;
            _relevantEvents = relevantEvents;

            // Drops the inherited LastAnalyzationResult, which belongs to the previous parameters.
            LastAnalyzationResult = null;
        }
        #endregion

        #region FileHandling
        /// <inheritdoc/>
        public override void UpdateFile(SnapshotFile snapshotFile, KPIDataSet kpiDataSet, string actuatorName)
        {
            // Only the IDs are reset; the event list keeps its old reference until SetParamter
            // replaces it.
            _classId = null;
            _codeId = null;

            base.UpdateFile(snapshotFile, kpiDataSet, actuatorName);
        }
        #endregion

        #region Analyzation
        /// <inheritdoc/>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();

                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            if (!_classId.HasValue || !_codeId.HasValue)
            {
                throw new Exception("Please call SetCurrentEvent(ushort classId, ushort codeId) first before analyzation!");
            }

            // The loop starts at index 1 because each match is judged by the event before it. A
            // match at index 0 is never checked, and a list with fewer than two events gives OK.
            for (int i = 1; i < _relevantEvents.Count; i++)
            {
                EventBase item = _relevantEvents[i];

                //Search for same classId and codeId
                if (item.ClassId == _classId
                    && item.CodeId == _codeId)
                {
                    EventBase previousEvent = _relevantEvents[i - 1];

                    // Example: a previous event of class 11 with value 1 passes and the search
                    // continues. Class 11 with value 0, class 5, or an event that is not an
                    // IValueEvent makes this match the error.
                    if (!(previousEvent is IValueEvent valueEvent && valueEvent.Value == 1
                          && (previousEvent.ClassId == 3
                              || previousEvent.ClassId == 11
                              || previousEvent.ClassId == 14
                              || previousEvent.ClassId == 22))
                    )
                    {
                        LastErrorEvent = item;
                        return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                            $"Value of previous event (Class ID {previousEvent.ClassId} Code ID {previousEvent.CodeId}) is 1");
                    }
                }
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
        #endregion
    }
}
