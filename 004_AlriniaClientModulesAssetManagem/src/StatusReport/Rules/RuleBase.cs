/*
 * Serves as the common base for status report rules: each rule finds its own configuration by ID
 * in a shared config set, receives a snapshot file, KPI data and an actuator name, and caches the
 * result of its first analysis. Call UpdateFile before Analyze, because Analyze keeps returning
 * the cached result until UpdateFile clears it. When no configuration was matched, one is created
 * lazily from a subclass default, and any newly assigned configuration has its comparison
 * variables aligned with the subclass defaults. It also offers helpers that read comparison
 * variables, fetch sub-rules by type, classify events by class and code id, and derive a date from
 * a serial number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Common.General.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public abstract class RuleBase : INotifyPropertyChanged
    {
        private StatusReportRuleConfigBase _statusReportRuleConfigBase = null;

        public StatusReportRuleConfigBase RuleConfig
        {
            // Falls back to the subclass default when nothing was set or matched. The default is
            // stored straight into the field, so it skips SynchronizeConfiguration and raises no
            // change events.
            get => _statusReportRuleConfigBase ?? (_statusReportRuleConfigBase = GetDefaultConfig());

            private set
            {
                // This is a reference comparison: assigning the same instance again skips
                // synchronization and both notifications. Assigning null does raise the events,
                // and the next read recreates the default.
                if (value == _statusReportRuleConfigBase)
                {
                    return;
                }

                // Synchronization changes the incoming config's variable list before it becomes
                // current, so listeners already see the aligned list.
                SynchronizeConfiguration(value);
                _statusReportRuleConfigBase = value;
                RaisePropertyChanged();
                StatusReportRuleConfigBaseChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public abstract string ID { get; }
        public abstract uint LatestRevision { get; }

        public AnalyzationResult LastAnalyzationResult { get; protected set; }

        /// <summary>
        /// Each read runs the sub-rule's Analyze first. GetSubRule throws when no matching sub-rule
        /// was supplied or when SUBRules is null.
        /// </summary>
        public DateTime? TestBenchCheckFinishedDate
        {
            get
            {
                var subRule = GetSubRule<SUB_1_TestBenchCheckFinished>();
                subRule.Analyze();
                return subRule.TestBenchCheckFinishedDate;
            }
        }

        public List<EventBase> EventsSub10
        {
            get
            {
                var subRule = GetSubRule<SUB_10_CurrentEvent>();
                subRule.Analyze();
                return subRule.FilteredEvents;
            }
        }

        public List<EventBase> EventsSub1
        {
            get
            {
                var subRule = GetSubRule<SUB_1_TestBenchCheckFinished>();
                subRule.Analyze();
                return subRule.FilteredEvents;
            }
        }

        /// <summary>
        /// Keeps only events whose ReadOnly flag is false. Every access goes through EventsSub1, so
        /// the sub-rule analysis runs again each time.
        /// </summary>
        public List<EventBase> EventsSub1OnlyRingbuffer => EventsSub1.Where(x => x.ReadOnly == false).ToList();

        protected SnapshotFile SnapshotFile { get; private set; }

        protected KPIDataSet KpiDataSet { get; private set; }

        protected string ActuatorName { get; private set; }

        protected List<SUB_Base> SUBRules { get; }

        protected StatusReportRuleConfigs AllRuleConfigs { get; set; }

        public event EventHandler StatusReportRuleConfigBaseChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public RuleBase(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
        {
            // A null config set leaves RuleConfig to be filled from GetDefaultConfig on first
            // read. UpdateConfigs reads the abstract ID here, before the subclass constructor
            // runs, so ID overrides must not depend on state set in that constructor.
            if (reportRuleConfigs != null)
            {
                UpdateConfigs(reportRuleConfigs);
            }

            SUBRules = subRules;
        }

        public void UpdateConfigs(StatusReportRuleConfigs reportRuleConfigs)
        {
            AllRuleConfigs = reportRuleConfigs;
            // When the set or its Configs is null, or no config has this rule's ID, null is
            // assigned and RuleConfig falls back to the default on read. LastAnalyzationResult is
            // not cleared here.
            RuleConfig = reportRuleConfigs?.Configs?.FirstOrDefault(x => x.ID == ID);
        }

        public virtual void UpdateFile(SnapshotFile snapshotFile, KPIDataSet kpiDataSet, string actuatorName)
        {
            SnapshotFile = snapshotFile;
            KpiDataSet = kpiDataSet;
            ActuatorName = actuatorName;
            // Clearing the cache makes the next Analyze run AnalyzeImpl against the new data.
            LastAnalyzationResult = null;
        }

        public AnalyzationResult Analyze(uint? revision = null)
        {
            // Once a result is cached, the revision argument has no effect.
            if (LastAnalyzationResult != null)
            {
                return LastAnalyzationResult;
            }

            // Without an explicit revision, the configured revision is used; this may come from
            // the default config.
            var rev = revision ?? RuleConfig.Revision;

            LastAnalyzationResult = AnalyzeImpl(rev);
            return LastAnalyzationResult;
        }

        protected abstract AnalyzationResult AnalyzeImpl(uint revision);

        protected abstract StatusReportRuleConfigBase GetDefaultConfig();

        internal static DateTime? GetDateFromBoardSerial(string serialNumber)
        {
            if (string.IsNullOrWhiteSpace(serialNumber))
            {
                return null;
            }

            // split by space
            var splitted = serialNumber.Trim().Split(' ');

            // Only the first space-separated token is used, with its dots removed; for example
            // "12.19 X" becomes "1219".
            return splitted.Length > 0 ? GetDateFromSerial(splitted[0].Replace(".", string.Empty).Trim()) : null;
        }

        internal static DateTime? GetDateFromSerial(string serialNumber)
        {
            if (string.IsNullOrWhiteSpace(serialNumber))
            {
                return null;
            }

            if (!GetWeekAndYearFromSerial(serialNumber, out int week, out int year))
            {
                return null;
            }

            // The day is not aligned to a weekday: week 12 adds 84 days to 1 January of the parsed
            // year, and week 0 gives 1 January itself.
            var days = week * 7;

            var dt = new DateTime(year, 1, 1);
            return dt.AddDays(days);
        }

        /// <summary>
        /// Returning an empty list makes SynchronizeConfiguration remove every saved variable from
        /// an assigned config, so a subclass with variables must override this.
        /// </summary>
        protected virtual List<ComparisonVariable> GetComparisionVariables()
        {
            return new List<ComparisonVariable>();
        }

        protected T GetSubRule<T>() where T : SUB_Base
        {
            // Returns the first sub-rule that is a T, so a subclass of T also matches. Throws
            // InvalidOperationException when none is present.
            return (T)SUBRules.First(x => x is T);
        }

        protected decimal GetVariable(string name)
        {
            // Looks up the tag in this rule's own config and throws InvalidOperationException when
            // the tag is absent.
            return RuleConfig.ComparisonVariables.First(x => x.Tag == name).Value;
        }

        protected decimal GetVariable(string name, string id)
        {
            // Reads a variable from another rule's config chosen by ID. AllRuleConfigs must have
            // been set through UpdateConfigs, and the call throws if the ID or the tag is missing.
            return AllRuleConfigs.Configs.First(x => x.ID == id)
                                 .ComparisonVariables.First(x => x.Tag == name)
                                 .Value;
        }

        /// <summary>
        /// Each of these helpers matches one kind of event by its exact class id and code id pair.
        /// </summary>
        protected static bool IsMotorMoveCloseEvt(EventBase evt)
        {
            return evt.ClassId == 33 && evt.CodeId == 119;
        }

        protected static bool IsMotorMoveOpenEvt(EventBase evt)
        {
            return evt.ClassId == 33 && evt.CodeId == 117;
        }

        protected static bool IsPowerOnEvt(EventBase evt)
        {
            return evt.ClassId == 36 && evt.CodeId == 7;
        }

        protected static bool IsAlriniaErrorEvt(EventBase evt)
        {
            return evt.ClassId == 3 && evt.CodeId == 79;
        }

        protected static bool IsInternalErrorEvt(EventBase evt)
        {
            return evt.ClassId == 34 && evt.CodeId == 4246;
        }

        protected static bool IsThermoErrorEvt(EventBase evt)
        {
            return evt.ClassId == 3 && evt.CodeId == 270;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Aligns a saved config's variables with the subclass defaults by tag. Defaults missing
        /// from the saved list are appended, saved tags absent from the defaults are dropped, and
        /// saved values for matching tags are kept. Example: defaults {A,B} and saved {B,C} become
        /// {B,C,A}, then {B,A}.
        /// </summary>
        private void SynchronizeConfiguration(StatusReportRuleConfigBase savedConfig)
        {
            if (savedConfig == null)
            {
                return;
            }

            var defaultVariables = GetComparisionVariables();
            if (defaultVariables == null)
            {
                return;
            }

            var comparisonVarsToAdd = new List<ComparisonVariable>();
            foreach (var comparisonVariable in defaultVariables)
            {
                // If saved config does not contain this variable, mark it for insertion
                if (savedConfig.ComparisonVariables.Find(x => x.Tag == comparisonVariable.Tag) == null)
                {
                    comparisonVarsToAdd.Add(comparisonVariable);
                }
            }

            // Additions come before the removal pass; every added item carries a default tag, so
            // none of them is removed again.
            savedConfig.ComparisonVariables.AddRange(comparisonVarsToAdd);
            var comparisonVarsToRemove = new List<ComparisonVariable>();
            foreach (var savedCompVar in savedConfig.ComparisonVariables)
            {
                // If there is no saved variable anymore, remove it from default saved vars
                if (defaultVariables.Find(x => x.Tag == savedCompVar.Tag) == null)
                {
                    comparisonVarsToRemove.Add(savedCompVar);
                }
            }

            // Removal runs from a separate list because the collection cannot be modified while
            // the foreach enumerates it.
            comparisonVarsToRemove.ForEach(x => savedConfig.ComparisonVariables.Remove(x));
        }

        private static bool GetWeekAndYearFromSerial(string serialNumber, out int week, out int year)
        {
            // Both outputs start at -1 and stay that way when validation fails.
            week = year = -1;

            // The validator receives the serial by ref and can replace it before the digits are
            // read.
            if (!NumberValidator.IsValidSerialNumberWithoutDate(ref serialNumber))
            {
                return false;
            }

            try
            {
                // Reads two-digit week then two-digit year from the start, so "1219..." yields
                // week 12 and year 2019. A string that is too short or not numeric there lands in
                // the catch and returns false.
                year = 2000 + int.Parse(serialNumber.Substring(2, 2));
                week = int.Parse(serialNumber.Substring(0, 2));
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
