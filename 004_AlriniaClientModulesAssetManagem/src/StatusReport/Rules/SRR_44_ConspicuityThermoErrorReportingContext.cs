using System;
using System.Linq;
using MoreLinq;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Diagnostics.CodeAnalysis;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Class representing rule 018347_SRR_44
    /// description: Evaluates if the thermo-error was reported with the correct error context 
    /// (thermo-status is "error-pending" when thermo-switch opens, thermo-status is "error"
    /// when the actuator reports motor running )
    /// </summary>
    public class SRR_44_ConspicuityThermoErrorReportingContext : SRR_Base
    {
        #region Properties

        /// <summary>
        /// Gets the rule ID
        /// </summary>
        public override string ID => "SRR_44";

        /// <summary>
        /// Gets the latest revision.
        /// </summary>
        public override uint LatestRevision => 1;

        /// <summary>
        /// Gets the color of the customer traffic light.
        /// </summary>
        public override TrafficLightColor CustomerColor => TrafficLightColor.None;

        /// <summary>
        /// Gets the color of the service traffic light.
        /// </summary>
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <summary>
        /// Gets the valid products.
        /// </summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SRR_44_ConspicuityThermoErrorReportingContext"/> class.
        /// </summary>
        /// <param name="statusReportRuleConfigs">The rule configs from an existing rule engine buffer file.</param>
        /// <param name="subRules">The sub rules.</param>
        [SuppressMessage("Code Climate", "S125:Remove that commented out code.", Justification = "Just comment")]
        public SRR_44_ConspicuityThermoErrorReportingContext(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion Constructor

        #region Methods (Impl)

        /// <summary>
        /// Implementation of the rule analyzation.
        /// </summary>
        /// <param name="revision">The revision that should be used for analyzation.</param>
        /// <returns>
        /// A new instance of the <see cref="AnalyzationResult" /> object.
        /// </returns>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Only revision 1 exists for this rule; any other value throws instead of falling back
            // to a default.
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
            //Check if Eventlog available
            if (SnapshotFile.GetDeviceEventLogFile() == null)
            {
                // A missing event log gives its own result type, so callers can tell "no data"
                // apart from OK.
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }
            // The ring buffer is used in its given order here; both checks below look events up by
            // Index or TimeStamp, not by position.
            var relevantEvents = EventsSub1OnlyRingbuffer;
            var activeThermoSwitchEvents = EventsSub10
                .GetActiveBoolEvents(3, 270).ToList();
            // With no active thermo-switch event there is nothing to judge, so the result is OK.
            if (!activeThermoSwitchEvents.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK);
            }
            //check if a warning with code 119 or 117 was active right before the event
            var tenSeconds = new TimeSpan(0, 0, 10);
            // First check: the event whose Index is exactly one below the thermo event must be an
            // active (nonzero) value event of class 33, code 119 or 117.
            if (activeThermoSwitchEvents.Any(x =>
            {
                //get the previous event
                var prevEvent = relevantEvents.FirstOrDefault(y => y.Index == x.Index - 1);
                //only active value events count
                if (!(prevEvent is IValueEvent evt) || evt.Value == 0)
                {
                    return false;
                }
                // && binds tighter than ||, so this means class 33 with code 119 or 117.
                return prevEvent.ClassId == 33 &&
                       prevEvent.CodeId == 119 ||
                       prevEvent.ClassId == 33 &&
                       prevEvent.CodeId == 117;
            }))
            {
                // Both checks give the same ErrorPending result; the second one runs only when the
                // first finds nothing.
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }
            // Second check: any event in the 10 seconds before the thermo event counts. The window
            // includes its start and excludes the thermo time itself, e.g. a thermo event at
            // 12:00:10 looks at 12:00:00 up to just before 12:00:10.
            if (activeThermoSwitchEvents.Any(x => relevantEvents.Where(y => y.TimeStamp < x.TimeStamp && y.TimeStamp >= x.TimeStamp - tenSeconds)
                .Any(prevEvent =>
                {
                    // Like the first check, this one skips value 0 and keeps only active value
                    // events.
                    if (!(prevEvent is IValueEvent evt) || evt.Value == 0)
                    {
                        return false;
                    }
                    return prevEvent.ClassId == 33 &&
                           prevEvent.CodeId == 119 ||
                           prevEvent.ClassId == 33 &&
                           prevEvent.CodeId == 117;
                })))
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }
            // OK is reached only when neither check matched any thermo event.
            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        #endregion Methods (Impl)
    }
}
