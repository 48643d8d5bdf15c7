/*
 * Reports ErrorPending when an active thermo error is logged while a close or open motor movement
 * is in progress, and OK otherwise. The revision-1 check needs the device event log file. It takes
 * the thermo-error and motor-move events from EventsSub10 and replays them in time order. It keeps
 * one flag for each motion direction, and later events of the same kind switch that flag on or
 * off.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using MoreLinq.Extensions;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_2_ThermoError : SRR_Base
    {
        public SRR_2_ThermoError(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        #region overrides
        public override string ID => "SRR_2";

        public override uint LatestRevision => 1;

        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Undefined };
        #endregion

        #region public methods
        /// <summary>
        /// Only revision 1 is handled, and any other revision throws ArgumentOutOfRangeException.
        /// </summary>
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
        #endregion

        #region private methods
        private AnalyzationResult AnalyzeImplRev1()
        {
            if (SnapshotFile.GetDeviceEventLogFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            // Index 0 is the newest event of its region, so descending Index gives oldest first
            // and the loop below walks forward in time from the earliest event.
            var events = EventsSub10.Where(x => IsThermoErrorEvt(x) ||
                IsMotorMoveCloseEvt(x) ||
                IsMotorMoveOpenEvt(x)).OrderByDescending(x => x.Index).ToList();

            // Exits early when no thermo error has value 1, because the walk below could report
            // nothing but OK in that case.
            if (!events.Any(x => IsThermoErrorEvt(x) && ((IValueEvent) x).Value == 1))
            {
                return new AnalyzationResult(AnalyzationResultType.OK);
            }

            // Both flags start false, so a thermo error logged before any motor event never
            // counts. executingMovement is set only by close events, and opening only by open
            // events.
            bool executingMovement = false;
            bool opening = false;
            // Because the walk runs forward, the movement flags hold the motor events seen before
            // the current event in time, not after it.
            foreach (var evt in events)
            {
                // Example in time order: close=1 then thermo=1 gives ErrorPending, while close=1,
                // close=0, thermo=1 gives OK. Each matched event is cast to IValueEvent to read
                // its value.
                if (IsMotorMoveCloseEvt(evt))
                    executingMovement = ((IValueEvent) evt).Value == 1;
                else if (IsMotorMoveOpenEvt(evt))
                    opening = ((IValueEvent) evt).Value == 1;
                else if (IsThermoErrorEvt(evt) && (executingMovement || opening) && ((IValueEvent) evt).Value == 1)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
        #endregion
    }
}
