/*
 * Fault rule SRR_51 scans the tenth event subset in time order for a class 14, code 482 event and
 * a class 3, code 302 event whose value changes fall within two seconds of each other. The trig
 * flag is set when the value-1 timestamps of both codes lie close together, and res is set when
 * their other-value timestamps do; both together give ErrorPending at once. A class 36, code 7
 * event either raises the error while trig is set or clears every stored timestamp and flag, so
 * each such event starts a fresh window. If the whole list passes without a match, the result is
 * OK.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
    using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
    using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
    using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

    /// <summary>
    /// SRR_51 Störung "Unspezifizierter Fehler innerhalb von 2 Sekunden nach Relaiskollaps"
    /// </summary>
    public class SRR_51_ConspicuityPowerCircuitCollapse : SRR_Base
    {
        /// <summary>The ID</summary>
        public override string ID => "SRR_51";

        /// <summary>The latest revision</summary>
        public override uint LatestRevision => 1;

        /// <summary>Customer color</summary>
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        /// <summary>Service color</summary>
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <summary>Valid products</summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        /// <summary>Initializes a new instance of the <see cref="SRR_51_ConspicuityPowerCircuitCollapse" /> class.</summary>
        /// <param name="statusReportRuleConfigs">The configuration.</param>
        /// <param name="subRules">The sub rules.</param>
        public SRR_51_ConspicuityPowerCircuitCollapse(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        /// <inheritdoc />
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

        /// <remarks>
        /// <para>Wenn (8 bis 15) IM 14 LAST Statuswort Z1 steht 0 und innerhalb von 2 Sekunden (8 bis 15) IN 3 LAST Statusworte bistabil steht 1 =&gt; Störung reset
        /// Wenn (8 bis 15) IM 14 LAST Statuswort Z1 steht 0 und innerhalb von 2 Sekunden (8 bis 15) IN 3 LAST Statusworte bistabil steht 0" =&gt; Störung reset und Auslösung.
        /// Wenn (8 bis 15) IM 14 LAST Statuswort Z1 steht 1 und innerhalb von 2 Sekunden (8 bis 15) IN 3 LAST Statusworte bistabil steht 1" =&gt; Störung reset und Auslösung.
        /// </para>
        /// </remarks>
        private AnalyzationResult AnalyzeImplRev1()
        {
            var eventLogFile = this.SnapshotFile.GetDeviceEventLogFile();
            if (eventLogFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            // Sorting by timestamp matters because each timestamp variable below keeps only the
            // latest event of its kind, so the state depends on event order in time.
            var sub10ListOrdered = EventsSub10.OrderBy(x => x.TimeStamp).ToList();

            // Returns true only when both times are known and at most two seconds apart in either
            // direction. For example, 1.5 s apart gives true and 3 s apart gives false.
            bool SetWithinTwoSeconds(DateTime? first, DateTime? second)
            {
                if (first == null || second == null)
                {
                    return false;
                }

                var diff = first - second;
                return Math.Abs(diff.Value.TotalSeconds) <= 2;
            }

            DateTime? state302_1 = null;
            DateTime? state302_0 = null;
            DateTime? state482_1 = null;
            DateTime? state482_0 = null;
            var trig = false;
            var res = false;

            foreach (var evt in sub10ListOrdered)
            {
                if (evt.ClassId == 14 && evt.CodeId == 482)
                {
                    // The cast requires every class 14, code 482 event to implement IValueEvent;
                    // any other type throws InvalidCastException.
                    if (((IValueEvent)evt).Value == 1)
                    {
                        state482_1 = evt.TimeStamp;
                        // Recording a new value-1 time clears res, so a res left over from an
                        // earlier pair cannot combine with this trig.
                        trig = SetWithinTwoSeconds(state482_1, state302_0);
                        res = false;
                    }
                    else
                    {
                        state482_0 = evt.TimeStamp;
                        res = SetWithinTwoSeconds(state302_1, state482_0);
                        // A failed res clears trig only when a state302_1 time exists to compare
                        // against. With none yet, trig is kept for later events.
                        if (state302_1 != null && !res)
                        {
                            trig = false;
                        }
                    }
                }
                else if (evt.ClassId == 3 && evt.CodeId == 302)
                {
                    if (((IValueEvent)evt).Value == 1)
                    {
                        state302_0 = evt.TimeStamp;
                        trig = SetWithinTwoSeconds(state482_1, state302_0);
                        res = false;
                    }
                    else
                    {
                        state302_1 = evt.TimeStamp;
                        res = SetWithinTwoSeconds(state302_1, state482_0);
                        if (state482_0 != null && !res)
                        {
                            trig = false;
                        }
                    }
                }

                // Worked trace: 482 value 1 at 0 s, then 302 value 1 at 1 s, sets trig. Then 482
                // with another value at 5 s and 302 with another value at 6 s are 1 s apart, so
                // res is set and this returns ErrorPending.
                if (trig && res)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }

                // The trig check runs after this event's own update, so a class 36, code 7 event
                // with trig still set yields ErrorPending even when res is false.
                if (evt.ClassId == 36 && evt.CodeId == 7)
                {
                    if (trig)
                    {
                        return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                    }
                    else
                    {
                        state482_1 = null;
                        state482_0 = null;
                        state302_1 = null;
                        state302_0 = null;
                        res = false;
                        trig = false;
                    }
                }
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
