/*
 * Runs a fixed set of status-report rules against a snapshot file with its KPI data and collects
 * one result per applicable rule. The constructor loads a JSON rule configuration, builds the SUB_
 * rules and the SRR_ rules, hands every rule the same SUB_ list, and keeps all rules in one
 * combined collection for handing out and saving configs. AnalyzeAsync first refreshes every SUB_
 * rule with the snapshot, then refreshes each SRR_ rule and runs it only when the snapshot's
 * product type is among its valid products. Exceptions from a rule become Exception results, and
 * each rule can append a line to an optional log file. Configs can be reloaded from a file or
 * saved to one later, and ConfigLoadedFromFile reports whether the last load found a file,
 * notifying listeners when that changes.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    public sealed class SnapshotStatusReportService : INotifyPropertyChanged
    {
        /// <summary>
        /// Directory for the analysis log; when null or not an existing directory, AnalyzeAsync
        /// writes no log at all.
        /// </summary>
        private readonly string _logFilePath;
        /// <summary>
        /// Absolute log file name, fixed on the first logging AnalyzeAsync call and reused by every
        /// later call on this instance.
        /// </summary>
        private string _logFileNameAbs;
        /// <summary>
        /// Opened lazily and kept open across AnalyzeAsync calls; null means logging is off, which
        /// the null-conditional writes rely on.
        /// </summary>
        private StreamWriter _logWriter;
        /// <summary>
        /// SUB_ rules followed by SRR_ rules; this order is the order in which configs are handed
        /// out and saved.
        /// </summary>
        private readonly IReadOnlyCollection<RuleBase> _ruleBaseCollection;

        /// <summary>
        /// Both arguments are optional: a missing or null config file makes every rule fall back to
        /// its own RuleConfig (see the null check at the end), and a null log path disables
        /// logging.
        /// </summary>
        public SnapshotStatusReportService(string configFileName = null, string logFilePath = null)
        {
            _logFilePath = logFilePath;

            // Returns null when the file does not exist, and sets ConfigLoadedFromFile before any
            // caller can subscribe to PropertyChanged.
            var configs = LoadConfigs(configFileName);

            // Every SUB_ constructor receives this same list instance while it is still being
            // filled, so during construction a rule can see only the entries added before it; the
            // list is complete once the last Add has run.
            var sub_BaseCollection = new List<SUB_Base>();
            sub_BaseCollection.Add(new SUB_1_TestBenchCheckFinished(configs, sub_BaseCollection));
            sub_BaseCollection.Add(new SUB_2_ThermoErrorInterruption(configs, sub_BaseCollection));
            sub_BaseCollection.Add(new SUB_3_MWGTestCounter(configs, sub_BaseCollection));
            sub_BaseCollection.Add(new SUB_4_MWGTestChart(configs, sub_BaseCollection));
            sub_BaseCollection.Add(new SUB_5_MWGTestTEC(configs, sub_BaseCollection));
            sub_BaseCollection.Add(new SUB_6_MWGTestOriginal(configs, sub_BaseCollection));
            sub_BaseCollection.Add(new SUB_7_MWGTestDefect(configs, sub_BaseCollection));
            sub_BaseCollection.Add(new SUB_8_MWGTestSuspicious(configs, sub_BaseCollection));
            sub_BaseCollection.Add(new SUB_9_FirstError(configs, sub_BaseCollection));
            sub_BaseCollection.Add(new SUB_10_CurrentEvent(configs, sub_BaseCollection));
            sub_BaseCollection.Add(new SUB_11_ThermoErrorInterruptionEventLog(configs, sub_BaseCollection));

            // Every SRR_ rule receives the completed SUB_ list. The order of this initializer
            // fixes the order of analysis, of results and of log lines.
            var srr_BaseCollection = new List<SRR_Base>
            {
                new SRR_1_TorqueError(configs, sub_BaseCollection),
                new SRR_2_ThermoError(configs, sub_BaseCollection),
                new SRR_3_WarningAIN1(configs, sub_BaseCollection),
                new SRR_4_WarningAIN2(configs, sub_BaseCollection),
                new SRR_5_Warning24VdcExt(configs, sub_BaseCollection),
                new SRR_6_WarningHeating(configs, sub_BaseCollection),
                new SRR_7_HighVibration(configs, sub_BaseCollection),
                new SRR_8_HighTemp(configs, sub_BaseCollection),
                new SRR_10_MWGFaultyUptimeLess(configs, sub_BaseCollection),
                new SRR_11_MWGFaultyUptimeEqual(configs, sub_BaseCollection),
                new SRR_12_MWGConspicuity(configs, sub_BaseCollection),
                new SRR_14_LogicFaulty(configs, sub_BaseCollection),
                new SRR_15_FieldbusFaulty(configs, sub_BaseCollection),
                new SRR_16_CheckXA(configs, sub_BaseCollection),
                new SRR_17_ContactorRelaisBoard(configs, sub_BaseCollection),
                new SRR_18_CheckWiringToMotorProtectSensor(configs, sub_BaseCollection),
                new SRR_19_ConspicuityThermoPowerCircuit(configs, sub_BaseCollection),
                new SRR_20_FutureSysError9(configs, sub_BaseCollection),
                new SRR_21_PreventionTemp(configs, sub_BaseCollection),
                new SRR_22_ImprovementDatastorageWithBackup(configs, sub_BaseCollection),
                new SRR_23_ImprovementDatastorage(configs, sub_BaseCollection),
                new SRR_27_ReqMaintenanceAge(configs, sub_BaseCollection),
                new SRR_28_IncompatibleFirmwareMWG_30_4(configs, sub_BaseCollection),
                new SRR_29_IncompatibleFirmwareMWG_30_5(configs, sub_BaseCollection),
                new SRR_30_IncompatibleFirmwareMPV(configs, sub_BaseCollection),
                new SRR_31_IncompatibleFirmwareOSS(configs, sub_BaseCollection),
                new SRR_32_ConspicuityLWL(configs, sub_BaseCollection),
                new SRR_33_ConspicuityWarning(configs, sub_BaseCollection),
                new SRR_34_ConspicuityPowerSupply(configs, sub_BaseCollection),
                new SRR_36_ConspicuityPowerCircuit(configs, sub_BaseCollection),
                new SRR_37_IncompatibleFirmwareOSS(configs, sub_BaseCollection),
                new SRR_38_IncompatibleFirmwareOSSStorage(configs, sub_BaseCollection),
                new SRR_39_TorqueErrorInterruption(configs, sub_BaseCollection),
                new SRR_40_ConspicuousTurnDirection(configs, sub_BaseCollection),
                new SRR_41_ConspicuousTurnDirection(configs, sub_BaseCollection),
                new SRR_42_ConspicuousTurnDirection(configs, sub_BaseCollection),
                new SRR_43_ConspicuousTurnDirection(configs, sub_BaseCollection),
                new SRR_44_ConspicuityThermoErrorReportingContext(configs, sub_BaseCollection),
                new SRR_45_ConspicuityThermoErrorReportDuration(configs, sub_BaseCollection),
                new SRR_46_WarningActualPositionPoti(configs, sub_BaseCollection),
                new SRR_47_WarningRwgIwgEwg(configs, sub_BaseCollection),
                new SRR_48_ConspicuityWarnAIN1(configs, sub_BaseCollection),
                new SRR_49_ActutorBlocks(configs, sub_BaseCollection),
                new SRR_50_ThermoErrorActive(configs, sub_BaseCollection),
                new SRR_51_ConspicuityPowerCircuitCollapse(configs, sub_BaseCollection),
                new SRR_52_TorqueHistory(configs, sub_BaseCollection),
                new SRR_53_EmergencyBehaviour(configs, sub_BaseCollection),
                new SRR_55_RemainingServiceLifeOfFaiSafeUnitLow(configs, sub_BaseCollection),
                new SRR_56_EndOfService(configs, sub_BaseCollection),
                new SRR_57_FQMReplacementInsteadOfRepairRecommended(configs, sub_BaseCollection),
                new SRR_58_ProfinetFirmwareIncompatibilityRecognised(configs, sub_BaseCollection),
                new SRR_59_HardwareIncompatibilityRecognisedLogic(configs, sub_BaseCollection),
                new SRR_60_AccumulationOfEventsRecognised(configs, sub_BaseCollection),
                new SRR_62_ShortOperatingTime(configs, sub_BaseCollection),
                new SRR_63_HardwareIncompatibilityMWG_CAN(configs, sub_BaseCollection),
                new SRR_64_AnomalyInCurrentDataManagementRecognised(configs, sub_BaseCollection),
                new SRR_66_ConspicuousnessDurationWrnHeatingAndFirmware(configs, sub_BaseCollection),
                new SRR_68_FQMFailureRecognised(configs, sub_BaseCollection),
                new SRR_69_DifferentConfigError(configs, sub_BaseCollection),
                new SRR_70_DifferentConfigErrorRemote(configs, sub_BaseCollection),
                new SRR_71_DifferentInternalError(configs, sub_BaseCollection),
                new SRR_72_PhaseError(configs, sub_BaseCollection),
                new SRR_73_WrongPhaseError(configs, sub_BaseCollection),
                new SRR_74_ErrorGridQuality(configs, sub_BaseCollection),
                new SRR_75_ErrorNoReaction(configs, sub_BaseCollection),
                new SRR_76_ErrorRotationDirection(configs, sub_BaseCollection),
                new SRR_77_ErrorElectricShaft(configs, sub_BaseCollection),
                new SRR_78_ErrorElectricShaftNotReady(configs, sub_BaseCollection),
                new SRR_79_ErrorElectricShaftWireBrake(configs, sub_BaseCollection),
                new SRR_80_ErrorInverter(configs, sub_BaseCollection),
                new SRR_83_FailureCANCommunicationAtProfinetRecognised(configs, sub_BaseCollection),
                new SRR_89_MCMFailureDetectedConnectionToMotorControlUnit(configs, sub_BaseCollection),
                new SRR_90_MCMFailureDetectedInformationFlow(configs, sub_BaseCollection),
                new SRR_92_IE_MCM_Detected(configs, sub_BaseCollection),
                new SRR_93_IE_PSO_Detected(configs, sub_BaseCollection),
                new SRR_94_FQMErrorTemperatureOrVoltageDetected(configs, sub_BaseCollection),
                new SRR_95_ErrorFQM(configs, sub_BaseCollection),
                new SRR_97_IEConfigPositioningDetected(configs, sub_BaseCollection),
                new SRR_98_IE_ParameterConfigDetected(configs, sub_BaseCollection),
                new SRR_99_ErrorConfigSil(configs, sub_BaseCollection),
                new SRR_100_IE_MPV_Position(configs, sub_BaseCollection),
                new SRR_103_SecurityImprovementOpportunityDetected(configs, sub_BaseCollection),
                new SRR_104_ReqMaintenanceAge(configs, sub_BaseCollection),
                new SRR_105_FaultyConfiguration(configs, sub_BaseCollection),
                new SRR_107_BreakdownOssCom(configs, sub_BaseCollection),
                new SRR_108_HardwareIncompatibilityLogic2(configs, sub_BaseCollection),
                new SRR_110_ConfigErrorRemote(configs, sub_BaseCollection),
                new SRR_111_PhaseControl(configs, sub_BaseCollection),
                new SRR_129_HardwareIncompatibility_OSS_BT(configs, sub_BaseCollection),
                new SRR_130_IE_MCM_ACV(configs, sub_BaseCollection),
                new SRR_133_IE_MotorContactorFaulty(configs, sub_BaseCollection),
                new SRR_134_IE_SwitchFaulty(configs, sub_BaseCollection),
                new SRR_135_IE_ReplacementParameter(configs, sub_BaseCollection),
                new SRR_136_IE_OutputFailure(configs, sub_BaseCollection),

                new SRR_138_IE_Registration(configs, sub_BaseCollection),
                new SRR_139_IE_StartupAssembly(configs, sub_BaseCollection),
                new SRR_140_IE_LogicException(configs, sub_BaseCollection),
                new SRR_143_IE_24VAC(configs, sub_BaseCollection),


                new SRR_156_FaultyConfigurationRemote(configs, sub_BaseCollection),
                new SRR_157_FaultyConfigurationLwl(configs, sub_BaseCollection),
                new SRR_162_Error(configs, sub_BaseCollection),
            };

            _ = ApplicationInfo.IsDebugOrDevVersion;

            // The combined list copies the SUB_ entries first and then appends the SRR_ entries.
            var baseCollection = new List<RuleBase>(sub_BaseCollection);
            baseCollection.AddRange(srr_BaseCollection);

            _ruleBaseCollection = baseCollection;

            SRR_BaseCollection = srr_BaseCollection;
            SUB_BaseCollection = sub_BaseCollection;

            // With no loaded file, each rule's current RuleConfig is gathered and sent back to all
            // rules, so every rule ends up with a non-null config collection. For example, a
            // missing file gives configs == null, the rules are built with null, and then they
            // receive the collection of their own configs.
            if (configs == null)
            {
                UpdateConfigs(new StatusReportRuleConfigs(
                    baseCollection.Select(x => x.RuleConfig).ToList()));
            }
        }

        /// <summary>
        /// Read-only views of the rule lists built in the constructor; AnalyzeAsync iterates them
        /// in construction order.
        /// </summary>
        public IReadOnlyCollection<SRR_Base> SRR_BaseCollection { get; }
        public IReadOnlyCollection<SUB_Base> SUB_BaseCollection { get; }

        private bool _configLoadedFromFile;

        /// <summary>
        /// Raises PropertyChanged only on an actual change, so two loads in a row that both miss
        /// the file notify at most once.
        /// </summary>
        public bool ConfigLoadedFromFile
        {
            get => _configLoadedFromFile;
            set
            {
                if (value == _configLoadedFromFile)
                    return;

                _configLoadedFromFile = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Unlike the constructor, a missing file here passes null straight to every rule's
        /// UpdateConfigs, and ConfigLoadedFromFile becomes false.
        /// </summary>
        public void UpdateConfigs(string configFileName)
        {
            var configs = LoadConfigs(configFileName);

            UpdateConfigs(configs);
        }

        /// <summary>
        /// Returns a StatusReportResult holding one AnalyzationResult for each SRR_ rule whose
        /// ValidProducts contains the snapshot's product type. Rules for other product types
        /// contribute only a log line.
        /// </summary>
        public async Task<StatusReportResult> AnalyzeAsync(SnapshotFile snapshotFile, KPIDataSet kpiDataSet, string actuatorName)
        {
            // Directory.Exists returns false for null, so a service built without a log path skips
            // this block and _logWriter stays null.
            if (Directory.Exists(_logFilePath))
            {
                if (_logFileNameAbs == null)
                {
                    // The timestamp is taken once per instance, so analyses run hours or days
                    // later still append to this first file.
                    _logFileNameAbs = Path.Combine(_logFilePath, $"{DateTime.Now.ToDirectoryString()}_StatusReportAnalysisLog.log");
                }

                if (_logWriter == null)
                {
                    // Opened in append mode, so an existing file with the same name is extended
                    // rather than overwritten.
                    _logWriter = new StreamWriter(_logFileNameAbs, true);
                }
            }

            // Filled only inside the single background task, one rule after another, so no
            // concurrent access occurs.
            var results = new List<AnalyzationResult>();

            // The rule work runs on a thread-pool thread; ConfigureAwait(true) resumes on the
            // caller's captured context, so the flush and the returned result come back on, for
            // example, a UI thread.
            await Task.Run(() =>
                {
                    // All SUB_ rules are updated before any SRR_ rule, so SRR_ rules that consult
                    // the shared SUB_ list see data from this snapshot rather than the previous
                    // one.
                    SUB_BaseCollection.ForEach(x =>
                    {
                        x.UpdateFile(snapshotFile, kpiDataSet, actuatorName);
                    });

                    SRR_BaseCollection.ForEach(x =>
                    {
                        // The update happens even when the product type turns out to be invalid,
                        // so every SRR_ rule always holds the latest snapshot.
                        x.UpdateFile(snapshotFile, kpiDataSet, actuatorName);

                        if (x.ValidProducts.Any(y => y == snapshotFile.ProductType))
                        {
                            AnalyzationResult analyzationResult;

                            try
                            {
                                // A rule that throws does not stop the loop; the remaining rules
                                // are still analyzed.
                                analyzationResult = x.Analyze();
                            }
                            catch (Exception exception)
                            {
                                // The inner exception's message is preferred. For a wrapper
                                // exception around an invalid-format error, the result text is the
                                // format error's message, not the wrapper's.
                                analyzationResult = new AnalyzationResult(
                                    AnalyzationResultType.Exception,
                                    exception.InnerException?.Message ?? exception.Message);
                            }

                            // Tagging the result with its rule lets consumers of
                            // StatusReportResult find which rule produced it.
                            analyzationResult.SetRule(x);
                            results.Add(analyzationResult);

                            // Tab-separated log line: local time, snapshot file name, rule ID,
                            // result type and additional information, with line breaks turned into
                            // ", " so each entry stays on one line.
                            _logWriter?.WriteLine(
                                $"{DateTime.Now:G}\t{snapshotFile.FileName}\t{x.ID}\t{analyzationResult.ResultType}\t{analyzationResult.AdditionalInformation?.Replace(Environment.NewLine, ", ")}");
                        }
                        else
                        {
                            // Skipped rules are logged but add nothing to results.
                            _logWriter?.WriteLine(
                                $"{DateTime.Now:G}\t{snapshotFile.FileName}\t{x.ID}\tProductType {snapshotFile.ProductType} not valid for this rule!");
                        }
                    });
                }
            ).ConfigureAwait(true);

            // Flushing after each analysis makes the entries readable on disk even though the
            // writer stays open.
            if (_logWriter != null)
                await _logWriter.FlushAsync();

            // Results are in SRR_ construction order, limited to the rules that were run.
            return new StatusReportResult(results);
        }

        /// <summary>
        /// Delegates to the SRR_56_EndOfService instance built in the constructor; First cannot
        /// fail here because the constructor always adds exactly one such rule. The rule's Check
        /// fills endOfServiceObject.
        /// </summary>
        public AnalyzationResult CheckEoSEoP(string actuatorName, out EndOfServiceObject endOfServiceObject)
        {
            return ((SRR_56_EndOfService)SRR_BaseCollection.First(x => x is SRR_56_EndOfService)).Check(
                actuatorName, out endOfServiceObject);
        }

        /// <summary>
        /// File.Exists returns false for null or missing paths, giving a null result. Setting
        /// ConfigLoadedFromFile here means every load, including reloads, updates the flag and may
        /// raise PropertyChanged.
        /// </summary>
        private StatusReportRuleConfigs LoadConfigs(string configFileName)
        {
            StatusReportRuleConfigs statusReportRuleConfigs = null;

            if (File.Exists(configFileName))
            {
                statusReportRuleConfigs = JsonHelper.DeserializeObject<StatusReportRuleConfigs>(configFileName);
                ConfigLoadedFromFile = true;
            }
            else
            {
                ConfigLoadedFromFile = false;
            }

            return statusReportRuleConfigs;
        }

        /// <summary>
        /// Writes the current RuleConfig of every rule, SUB_ first then SRR_, in the same
        /// StatusReportRuleConfigs shape that LoadConfigs reads, so a saved file can be loaded
        /// back.
        /// </summary>
        public void SaveConfigs(string configFileName)
        {
            JsonHelper.SerializeObject(new StatusReportRuleConfigs(_ruleBaseCollection
                .Select(x => x.RuleConfig).ToList()), configFileName);
        }

        /// <summary>
        /// Each rule receives the whole collection, including a null one when called from the
        /// public overload with a missing file.
        /// </summary>
        private void UpdateConfigs(StatusReportRuleConfigs statusReportRuleConfigs)
        {
            _ruleBaseCollection.ForEach(x => { x.UpdateConfigs(statusReportRuleConfigs); });
        }

        #region InotifyPropertyChanged

        /// <summary>
        /// Raised only by the ConfigLoadedFromFile setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in "ConfigLoadedFromFile" when called from that setter, so no
        /// property name string is needed.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
