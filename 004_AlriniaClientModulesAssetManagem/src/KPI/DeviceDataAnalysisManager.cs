/*
 * Turns a set of unzipped device snapshots into KPI results. Each snapshot should hold one
 * parameter dataset file (.cdf) and one event-log file (.cdp). CalculateKPIsAsync makes a first
 * pass over the snapshots. It builds the operational data through a temporary data definition
 * service and loads the event log. Snapshots that are broken or duplicated go into the bundle's
 * incorrect list. The rest are grouped by serial number in a dictionary that the two loaders also
 * read to spot duplicates. A second pass, AddDataSet, analyzes each device's event logs together
 * and builds per-snapshot and overall KPI values. Recommended actions and end-of-service checks go
 * through a status report service that is created lazily.
 */
using DynamicData;
using MoreLinq;
using Newtonsoft.Json;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using Alrinia.Client.Modules.Utils.Common.Logic.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// Apart from the lazily created status report service, the class keeps no state between calls.
    /// The KPI and serial-number methods work only on their arguments and on locals.
    /// </summary>
    public class DeviceDataAnalysisManager
    {
        #region Private Fields

        /// <summary>
        /// Stays null until SnapshotStatusReportService is first read or
        /// CreateStatusReportRuleService assigns it. The rule-service method replaces any instance
        /// that already exists.
        /// </summary>
        private StatusReport.SnapshotStatusReportService _snapshotStatusReportService;

        #endregion Private Fields

        #region Public Properties
        /// <summary>
        /// The first read creates a default-constructed service and stores it. Later reads return
        /// that same instance until CreateStatusReportRuleService swaps in one built from a config
        /// file and a log file.
        /// </summary>
        public StatusReport.SnapshotStatusReportService SnapshotStatusReportService => _snapshotStatusReportService ?? (_snapshotStatusReportService = new StatusReport.SnapshotStatusReportService());

        /// <summary>
        /// Lets callers check whether a service exists without triggering the lazy creation that
        /// reading SnapshotStatusReportService would cause.
        /// </summary>
        public bool IsSnapshotStatusReportServiceCreated => _snapshotStatusReportService != null;

        #endregion Public Properties

        #region Private Properties

        /// <summary>
        /// These info texts are properties rather than constants, so each read fetches the
        /// SoftwareTexts value current at that moment. This one marks every accepted KPIDataSetFile
        /// built in AddDataSet.
        /// </summary>
        private string SNAPSHOT_FILE_OK
        {
            get
            {
                return SoftwareTexts.T_DeviceDataAnalysis_TheSnapshotsWereReadCorrectly;
            }
        }

        /// <summary>
        /// Set by CreateEventLogFile when the unzipped folder has no file ending in .cdp, compared
        /// case-insensitively.
        /// </summary>
        private string EVT_LOG_FILE_NOT_EXISTS_TEXT
        {
            get
            {
                return SoftwareTexts.T_DeviceDataAnalysis_NoEventLogAvailableInSnapshot;
            }
        }

        /// <summary>
        /// Set by CreateEventLogFile when a snapshot already collected for the same header serial
        /// number has an event log with the same LastTimeWriteUTC.
        /// </summary>
        private string EVT_LOG_FILE_DUBLICATE_TEXT
        {
            get
            {
                return SoftwareTexts.T_DeviceDataAnalysis_EventLogWasReadAlready;
            }
        }

        /// <summary>
        /// Set by CreateEventLogFile for any exception while locating or reading the event log.
        /// This includes a folder with more than one .cdp file, which makes SingleOrDefault throw.
        /// </summary>
        private string EVT_LOG_FILE_ERROR_TEXT
        {
            get
            {
                return SoftwareTexts.T_DeviceDataAnalysis_UnknownErrorOccurredDuringReadingEventLog;
            }
        }

        private string EVT_LOG_FILE_OK_TEXT
        {
            get
            {
                return SoftwareTexts.T_DeviceDataAnalysis_EventLogReadCorrectly;
            }
        }

        /// <summary>
        /// Set when the unzipped folder has no file whose name ends in .cdf. That match is
        /// case-sensitive.
        /// </summary>
        private string PARAM_FILE_NOT_EXISTS_TEXT
        {
            get
            {
                return SoftwareTexts.T_DeviceDataAnalysis_NoConfigFileAvailable;
            }
        }

        /// <summary>
        /// Set when an entry already collected under the dataset's DeviceName has an
        /// operational-data timestamp equal to the parsed one.
        /// </summary>
        private string PARAM_FILE_DUBLICATE_TEXT
        {
            get
            {
                return SoftwareTexts.T_DeviceDataAnalysis_ConfigFileWasAlreadyRead;
            }
        }

        /// <summary>
        /// Used both when the dataset timestamp matches none of the four culture parses and when an
        /// exception is caught. In the exception case the message and stack trace are appended.
        /// </summary>
        private string PARAM_FILE_ERROR_TEXT
        {
            get
            {
                return SoftwareTexts.T_DeviceDataAnalysis_UnknownErrorOccurredDuringLoading;
            }
        }

        private string PARAM_FILE_OK_TEXT
        {
            get
            {
                return SoftwareTexts.T_DeviceDataAnalysis_ConfigFileReadCorrectly;
            }
        }

        #endregion Private Properties

        #region Public Methods

        /// <summary>
        /// Runs in two passes on the thread pool. The first pass validates each snapshot and groups
        /// the accepted ones by serial number. The second pass (AddDataSet) analyzes each group.
        /// The caller owns the unzipped temp folders; this overload never deletes them. If ct is
        /// already cancelled before the delegate starts, Task.Run returns a cancelled task.
        /// Cancellation after the start returns the bundle filled so far instead of throwing.
        /// </summary>
        public async Task<KPIBundle> CalculateKPIsAsync(Dictionary<string, UnzipSnapshotData> snapshotUnzipDict, EventHandler<int> currentIndexHandler = null, CancellationToken ct = default)
        {
            return await Task.Run(async () =>
            {
                KPIBundle kpiBundle = new KPIBundle();

                // Keyed by serial number. The same instance is passed to CreateOperationalData and
                // CreateEventLogFile so they can compare each new snapshot against the ones
                // already accepted.
                ConcurrentDictionary<string, List<SnapshotFileData>> serialNumberSnapshotDict = new ConcurrentDictionary<string, List<SnapshotFileData>>();

                foreach (KeyValuePair<string, UnzipSnapshotData> unzipData in snapshotUnzipDict)
                {
                    // Checked once per snapshot. Breaking here leads to the cancellation check
                    // after the loop, so the second pass is skipped.
                    if (ct.IsCancellationRequested)
                    {
                        break;
                    }

                    // IndexOf does a linear search each time, so progress reporting costs O(n²)
                    // over the snapshots. The handler runs on the thread pool and does not block
                    // the loop.
                    _ = Task.Run(() => currentIndexHandler?.Invoke(this, snapshotUnzipDict.IndexOf(unzipData)));

                    // A snapshot that failed to unzip is recorded with the unzip InfoText and
                    // contributes nothing else.
                    if (!unzipData.Value.IsValid)
                    {
                        AddIncorrectDataSetFile(unzipData.Value.InfoText, kpiBundle, unzipData.Key);
                        continue;
                    }

                    // Directory.GetFiles without a SearchOption lists only the top level of the
                    // temp folder. Files in subfolders are never considered.
                    string[] unzippedFiles = Directory.GetFiles(unzipData.Value.TempFolderPath);

                    // The parameter file is processed first, and the event log is read whatever
                    // that result is. This way both failure texts can be combined into one entry
                    // below.
                    CreateOperationalDataResponse paramFile = await CreateOperationalData(unzippedFiles, serialNumberSnapshotDict);
                    EventLogFile eventLogFile;
                    string evtLogFileInfoText;

                    // On a duplicate, eventLogFile is already assigned even though the method
                    // returns false. Callers must go by the returned flag, not by a null check.
                    bool isEvtLogFileCorrect = CreateEventLogFile(unzippedFiles, serialNumberSnapshotDict, out eventLogFile, out evtLogFileInfoText);

                    // If either file is not usable, the snapshot is recorded once in
                    // IncorrectKPIDataSetFiles and skipped. Example: event log missing and
                    // parameter timestamp unparsable gives one entry with both texts separated by
                    // a newline.
                    if (!AllSnapshotFilesExist(isEvtLogFileCorrect, evtLogFileInfoText, paramFile.OperationalData.IsValid, paramFile.OperationalData.InfoText, kpiBundle, unzipData.Key))
                    {
                        continue;
                    }

                    // Serial and order numbers come from the parameter-file response when it
                    // carries them. When the response value is null, the event-log header is used
                    // instead.
                    SnapshotFileData snapshotFileData = new SnapshotFileData()
                    {
                        EventLogFile = eventLogFile,
                        DeviceOperationalData = paramFile.OperationalData,
                        SnapshotFileName = unzipData.Key,
                        ProductType = paramFile.ProductType,
                        Variant = paramFile.Variant,
                        SerialNumber = paramFile.SerialNumber ?? eventLogFile.EventLogFileHeader.SerialNumber,
                        OrderNumber = paramFile.OrderNumber ?? eventLogFile.EventLogFileHeader.OrderNumber,
                        DeviceTAG = paramFile.DeviceTag
                    };

                    List<SnapshotFileData> list;
                    // A ConcurrentDictionary rejects a null key with ArgumentNullException. If
                    // both sources give a null serial number, this lookup throws and faults the
                    // whole task.
                    if (serialNumberSnapshotDict.TryGetValue(snapshotFileData.SerialNumber, out list))
                    {
                        list.Add(snapshotFileData);
                        // The plain List is appended to directly. This is only done from this
                        // sequential loop, never concurrently.
                        continue;
                    }

                    // Reached only for the first snapshot of a serial number. The loop is
                    // sequential, so TryAdd cannot lose to another writer here.
                    serialNumberSnapshotDict.TryAdd(snapshotFileData.SerialNumber, new List<SnapshotFileData>() { snapshotFileData });
                }

                // After cancellation the bundle holds only the entries recorded so far. No KPI
                // data sets are added, because those come only from AddDataSet.
                if (ct.IsCancellationRequested)
                {
                    return kpiBundle;
                }

                // Copies the grouping into a plain Dictionary for the second pass. From here on
                // the progress index counts serial numbers, not snapshots.
                await AddDataSet(kpiBundle, new Dictionary<string, List<SnapshotFileData>>(serialNumberSnapshotDict), currentIndexHandler, ct);

                return kpiBundle;
            }, ct);
        }
        /// <summary>
        /// Convenience entry for snapshot file paths. A null or empty argument returns an empty
        /// bundle without unzipping anything. Otherwise the snapshots are unzipped to temp folders,
        /// analyzed with no progress handler or cancellation, and the folders are deleted in
        /// finally even when analysis throws. If unzipping itself throws, snapshotUnzipDict stays
        /// null, nothing is deleted and the exception propagates.
        /// </summary>
        public async Task<KPIBundle> CalculateKPIsAsync(params string[] snapshotFileNames)
        {
            return await Task.Run(async () =>
         {
             if (snapshotFileNames == null || !snapshotFileNames.Any())
             {
                 return new KPIBundle();
             }

             Dictionary<string, UnzipSnapshotData> snapshotUnzipDict = null;
             KPIBundle kpiBundle;
             try
             {
                 snapshotUnzipDict = await SnapshotManager.UnzipSnapshotsToTempFolderAsync(snapshotFileNames: snapshotFileNames);
                 kpiBundle = await CalculateKPIsAsync(snapshotUnzipDict);
             }
             finally
             {
                 if (snapshotUnzipDict != null)
                 {
                     await SnapshotManager.DeleteTempFoldersAsync(snapshotUnzipDict);
                 }
             }
             return kpiBundle;
         });
        }
        /// <summary>
        /// Blocks the calling thread on the async overload. A failure surfaces as an
        /// AggregateException from Result rather than as the original exception.
        /// </summary>
        public KPIBundle CalculateKPIs(params string[] snapshotFileNames)
        {
            return CalculateKPIsAsync(snapshotFileNames).Result;
        }

        /// <summary>
        /// Blocking form of the dictionary overload. It uses no progress handler and no
        /// cancellation, and leaves the temp folders to the caller.
        /// </summary>
        public KPIBundle CalculateKPIs(Dictionary<string, UnzipSnapshotData> snapshotUnzipDict)
        {
            return CalculateKPIsAsync(snapshotUnzipDict).Result;
        }

        /// <summary>
        /// Replaces the status report service with one built from the given config and log file
        /// names. IdentifyRecommendedAction and CheckEndOfService use the default-constructed
        /// service unless this is called first.
        /// </summary>
        public void CreateStatusReportRuleService(string configFileName, string logFileName)
        {
            _snapshotStatusReportService = new StatusReport.SnapshotStatusReportService(configFileName, logFileName);
        }

        /// <summary>
        /// Returns null when SnapshotManager cannot build a SnapshotFile from the path. Otherwise
        /// it blocks on the async analysis.
        /// </summary>
        public RecommendedAction IdentifyRecommendedAction(string snapshotFileName, KPIDataSet kpiDataSet, string actuatorName)
        {
            SnapshotFile snapshotFile;
            if (!SnapshotManager.CreateSnapshotFile(snapshotFileName, out snapshotFile))
            {
                return null;
            }

            return IdentifyRecommendedActionAsync(snapshotFile, kpiDataSet, actuatorName).Result;
        }

        /// <summary>
        /// Same null-on-failure rule as the blocking overload, but awaits the analysis instead of
        /// blocking.
        /// </summary>
        public async Task<RecommendedAction> IdentifyRecommendedActionAsync(string snapshotFileName, KPIDataSet kpiDataSet, string actuatorName)
        {
            SnapshotFile snapshotFile;
            if (!SnapshotManager.CreateSnapshotFile(snapshotFileName, out snapshotFile))
            {
                return null;
            }

            return await IdentifyRecommendedActionAsync(snapshotFile, kpiDataSet, actuatorName);
        }

        /// <summary>
        /// Analysis runs on the current SnapshotStatusReportService, creating a default one if none
        /// exists. Its result is wrapped in a RecommendedAction.
        /// </summary>
        public async Task<RecommendedAction> IdentifyRecommendedActionAsync(SnapshotFile snapshotFile, KPIDataSet kpiDataSet, string actuatorName)
        {
            return new RecommendedAction(await SnapshotStatusReportService.AnalyzeAsync(snapshotFile, kpiDataSet, actuatorName));
        }

        /// <summary>
        /// Returns true only when the end-of-service check reports ErrorPending. The out object is
        /// whatever the service produced, including for other result types.
        /// </summary>
        public bool CheckEndOfService(string actuatorName, out EndOfServiceObject endOfServiceObject)
        {
            return SnapshotStatusReportService.CheckEoSEoP(actuatorName, out endOfServiceObject).ResultType == AnalyzationResultType.ErrorPending;
        }

        /// <summary>
        /// Unzips the snapshots, reads one serial number per snapshot and deletes the temp folders
        /// in finally. If unzipping throws, the exception propagates and nothing is deleted.
        /// </summary>
        public Dictionary<string, string> GetSerialNumbers(params string[] snapshotFileNames)
        {
            Dictionary<string, UnzipSnapshotData> snapshotUnzipDict = null;
            Dictionary<string, string> serialNumbers = null;

            try
            {
                snapshotUnzipDict = SnapshotManager.UnzipSnapshotsToTempFolder(snapshotFileNames: snapshotFileNames);
                serialNumbers = GetSerialNumbers(snapshotUnzipDict);
            }
            finally
            {
                if (snapshotUnzipDict != null)
                {
                    SnapshotManager.DeleteTempFolders(snapshotUnzipDict);
                }
            }

            return serialNumbers;
        }


        /// <summary>
        /// Result is keyed by snapshot name. Snapshots that failed to unzip or have no .cdp file
        /// are left out. More than one .cdp file makes SingleOrDefault throw
        /// InvalidOperationException, and nothing here catches it. The order number read alongside
        /// is discarded.
        /// </summary>
        public Dictionary<string, string> GetSerialNumbers(Dictionary<string, UnzipSnapshotData> snapshotUnzipDict)
        {
            ConcurrentDictionary<string, string> serialNumbers = new ConcurrentDictionary<string, string>();

            foreach (KeyValuePair<string, UnzipSnapshotData> unzipData in snapshotUnzipDict)
            {
                if (!unzipData.Value.IsValid)
                {
                    continue;
                }

                string[] unzippedFiles = Directory.GetFiles(unzipData.Value.TempFolderPath);

                // ToLower makes the extension match case-insensitive, as in CreateEventLogFile.
                // The .cdf match in CreateOperationalDataAndDataDefService has no ToLower.
                string file = unzippedFiles.SingleOrDefault(x => x.ToLower().EndsWith(".cdp"));

                if (file == null)
                {
                    continue;
                }

                EventLogFileFactory.GetSerialAndOrderNumber(file, out string serialNumber, out string orderNumber);

                serialNumbers.TryAdd(unzipData.Key, serialNumber);
            }

            return new Dictionary<string, string>(serialNumbers);
        }

        /// <summary>
        /// Runs the blocking file-name overload on the thread pool, unzipping and cleanup included.
        /// </summary>
        public Task<Dictionary<string, string>> GetSerialNumbersAsync(params string[] snapshotFileNames)
        {
            return Task.Run(() =>
            {
                return GetSerialNumbers(snapshotFileNames);
            });
        }

        /// <summary>
        /// Runs the dictionary overload on the thread pool. The temp folders remain the caller's to
        /// delete.
        /// </summary>
        public Task<Dictionary<string, string>> GetSerialNumbersAsync(Dictionary<string, UnzipSnapshotData> snapshotUnzipDict)
        {
            return Task.Run(() =>
            {
                return GetSerialNumbers(snapshotUnzipDict);
            });
        }

        /// <summary>
        /// Static, so it changes the process-wide LocalizationService instance. The data-object
        /// text resource is registered only if not already present, so repeated calls do not add it
        /// twice. Always returns true.
        /// </summary>
        public static bool SetLanguage(LanguageType language)
        {
            if (!LocalizationService.Instance.DataObjectResourceAlreadyAdded(ActuatorsResources.Common.Logic.Base.Texts.DataObjectTexts.ResourceManager))
            {
                LocalizationService.Instance.AddDataObjectResource(ActuatorsResources.Common.Logic.Base.Texts.DataObjectTexts.ResourceManager);
            }
            LocalizationService.Instance.SetLanguage(language);
            return true;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Builds the operational data for one snapshot from its .cdf file. operationalData.IsValid
        /// stays false on every early return and in the catch; it is set to true only after all
        /// values are copied. The data definition service lives only within this call and is
        /// disposed in finally. The product type and variant returned on failure let the caller
        /// still see what device the file described, except after an exception, where
        /// ProductType.Unknown is returned.
        /// </summary>
        public async Task<CreateOperationalDataResponse> CreateOperationalDataAndDataDefService(string[] unzippedFiles, ConcurrentDictionary<string, List<SnapshotFileData>> dictionary)
        {
            DeviceOperationalData operationalData = new DeviceOperationalData(false);
            DataDefinitionServiceRenlanix dataDefService = null;
            try
            {
                // The match is case-sensitive, so a name ending in .CDF is treated as missing.
                // More than one .cdf file makes SingleOrDefault throw, which the catch turns into
                // the error text.
                string operationalDataFilePath = unzippedFiles.SingleOrDefault(x => x.EndsWith(".cdf"));

                if (operationalDataFilePath == null)
                {
                    operationalData.InfoText = PARAM_FILE_NOT_EXISTS_TEXT;
                    return new CreateOperationalDataResponse(operationalData, ProductType.Unknown);
                }

                FileDatasetRenlanix fileDataSet = XmlHelper.DeserializeObject<FileDatasetRenlanix>(operationalDataFilePath);

                // DeviceType is cast straight to the enum. A number with no matching member is
                // still accepted as a ProductType value.
                ProductType productType = (ProductType)fileDataSet.DeviceType;
                // Variant is null unless the XML marked it as present through
                // DeviceVariantSpecified.
                int? variant = fileDataSet.DeviceVariantSpecified ? fileDataSet.DeviceVariant : null;

                // The cultures are tried in order and the first success wins. A string whose first
                // two numeric fields are both 12 or less is read month-first by the invariant
                // culture, so en-GB's day-first reading is never reached for it.
                if (!DateTime.TryParse(fileDataSet.Timestamp, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime timeStamp)
                       && !DateTime.TryParse(fileDataSet.Timestamp, new CultureInfo("en-GB"), DateTimeStyles.AllowWhiteSpaces, out timeStamp)
                       && !DateTime.TryParse(fileDataSet.Timestamp, new CultureInfo("en-US"), DateTimeStyles.AllowWhiteSpaces, out timeStamp)
                       && !DateTime.TryParse(fileDataSet.Timestamp, new CultureInfo("de-DE"), DateTimeStyles.AllowWhiteSpaces, out timeStamp)
                       )
                {
                    // An unparsable timestamp rejects the file but still reports the product type
                    // and variant already read.
                    operationalData.InfoText = PARAM_FILE_ERROR_TEXT;
                    return new CreateOperationalDataResponse(operationalData, productType, variant);
                }

                operationalData.TimeStamp = timeStamp;


                // The check is skipped when no dictionary is given. Otherwise it looks up the list
                // stored under the dataset's DeviceName and rejects the file if any entry there
                // has exactly the same operational-data timestamp.
                if (dictionary != null && dictionary.TryGetValue(fileDataSet.DeviceName, out List<SnapshotFileData> list) && list.FirstOrDefault(x => x.DeviceOperationalData.TimeStamp == timeStamp) != null)
                {
                    operationalData.InfoText = PARAM_FILE_DUBLICATE_TEXT;
                    return new CreateOperationalDataResponse(operationalData, productType, variant);
                }

                // Created only after the cheap checks pass. The finally block disposes it on every
                // path that reaches this line.
                dataDefService = new DataDefinitionServiceRenlanix(productType, variant);   
                // Definitions for this product type and variant are loaded first. The dataset
                // values are then applied to them.
                await dataDefService.LoadFromStreamProviderAsync(new ResourceStreamProviderDataDefinition(productType, variant), skipExceptions: true);

                dataDefService.SetValuesFromDataset(fileDataSet, false, false, true);

                #region DataDefService Properties -> Operational Data Properties

                // Each SetValue copies one data object into the matching operationalData field.
                // Objects missing from the repository, or whose value type does not fit, leave the
                // field as constructed.
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_578_EndPositionCloseMode), operationalData.TypeOfEndPositionClosed);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_11_ReversingPrevention), operationalData.ReversingPrevention);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_79_Rotation), operationalData.ClosingRotation);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_86_Totzeit), operationalData.IdleTime);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_214_SetpointToleranceClose), operationalData.SetpointToleranceClose);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_215_SetpointToleranceOpen), operationalData.SetpointToleranceOpen);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_495_MotorRunningTime), operationalData.MotorRunningTime);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_496_MotorStarts), operationalData.MotorStarts);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_497_TorqueSwitchTrippingsClose), operationalData.TorqueSwitchTrippingsClose);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_498_LimitSwitchTrippingsClose), operationalData.LimitSwitchTrippingsClose);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_499_TorqueSwitchTrippingsOpen), operationalData.TorqueSwitchTrippingsOpen);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_500_LimitSwitchTrippingsOpen), operationalData.LimitSwitchTrippingsOpen);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_501_TorqueFaultsClose), operationalData.TorqueFaultsClose);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_502_TorqueFaultsOpen), operationalData.TorqueFaultsOpen);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_503_ThermalFaultsCount), operationalData.ThermalFaultsCount);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_505_OnTimeWarning1), operationalData.OnTimeWarning1);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_506_OnTimeWarning2), operationalData.OnTimeWarning2);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_507_SystemStartsCount), operationalData.SystemStartsCount);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_9_EndPositionOpenMode), operationalData.TypeOfEndPositionOpened);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_AvailableBus), operationalData.AvailableBus);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ProductName), operationalData.ProductName);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_1759_FirmwareVersion), operationalData.FirmwareVersion);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_2036_TrippingTorqueLimitNmOpen), operationalData.TrippingTorqueOpen);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_2041_TrippingTorqueLimitNmClose), operationalData.TrippingTorqueClose);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_2176_Device_Production_Date), operationalData.ProductionDate);
                // The true flag skips a temperature value that still equals its default, so such a
                // value is not copied into the field.
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_4765_MaxTempControls), operationalData.MaxTempControls, true);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_4766_MinTempControls), operationalData.MinTempControls, true);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_4771_MaxTempMWG), operationalData.MaxTempMWG, true);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_4772_MinTempMWG), operationalData.MinTempMWG, true);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_5439_AvgMwgCloseTime), operationalData.MotorStrokeOperatingTimeClose);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_5433_AvgMwgOpenTime), operationalData.MotorStrokeOperatingTimeOpen);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_5062_MaxVibration), operationalData.MaxVibration);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_5068_OperatingHours), operationalData.OperatingHours);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_5213_MeanTorqueValue), operationalData.MeanTorqueValue, true);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_5226_MaxMotorStartsPerHour), operationalData.MaxMotorStartsPerHour);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_5227_MaxMotorRunningTimePerHour), operationalData.MaxMotorRunningTimePerHour);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_6427_Valve_ManufacturerId), operationalData.ValveManufacturer);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_6428_Valve_TypeId), operationalData.ValveType);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_6432_Valve_SerialNumber), operationalData.ValveSerialNumber);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_6431_Valve_Production_Date), operationalData.ValveProductionDate);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveCommissioningDate), operationalData.ValveCommissioningDate);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_6429_Valve_Nominal_Torque_Thrust), operationalData.ValveNominalTorque);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveServiceContact), operationalData.ValveServiceContact);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveMaxPermissibleTorque), operationalData.ValveMaxPermissibleTorque);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveNominalDiameter), operationalData.ValveNominalDiameter);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveCompressionStage), operationalData.ValveCompressionStage);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValvePressureTemperatureClass), operationalData.ValvePressureTemperatureClass);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_6430_Valve_Number_Of_Strokes), operationalData.ValveStrokesUntilNextMaintenance);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveOperatingPressure), operationalData.ValveOperatingPressure);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveMedium), operationalData.ValveMedium);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveMaxFlowRate), operationalData.ValveMaxFlowRate);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveOperatingTemperature), operationalData.ValveOperatingTemperature);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveFlangeSize), operationalData.ValveFlangeSize);
                SetValue(dataDefService, DataObjectHelper.GetIdentifier(ParameterId.PRM_ValveOverallLength), operationalData.ValveOverallLength);

                // The derived counts need both stroke times valid and at least one non-zero.
                // Example: motor running time 36000 s, open stroke 60 s, close stroke 40 s gives a
                // full stroke equivalent of 36000 / 60 = 600 and a valve cycle count of 36000 /
                // 100 = 360. MotorRunningTime's own validity is not checked; its Value is used as
                // is.
                if (operationalData.MotorStrokeOperatingTimeOpen.IsValid && operationalData.MotorStrokeOperatingTimeClose.IsValid &&
                    (operationalData.MotorStrokeOperatingTimeOpen.Value != TimeSpan.Zero || operationalData.MotorStrokeOperatingTimeClose.Value != TimeSpan.Zero))
                {
                    double operatingTime = operationalData.MotorRunningTime.Value.TotalSeconds;
                    // The longer of the two stroke times is the divisor. If one of them is zero,
                    // the other is used, which keeps the division away from zero.
                    TimeSpan strokeOperatingTime = operationalData.MotorStrokeOperatingTimeOpen.Value >= operationalData.MotorStrokeOperatingTimeClose.Value
                        ? operationalData.MotorStrokeOperatingTimeOpen.Value
                        : operationalData.MotorStrokeOperatingTimeClose.Value;
                    operationalData.FullStrokeEquivalent.Value = operatingTime / strokeOperatingTime.TotalSeconds;
                    TimeSpan sumOfStrokeOperatingTimes = operationalData.MotorStrokeOperatingTimeOpen.Value + operationalData.MotorStrokeOperatingTimeClose.Value;
                    operationalData.ValveCycleCount.Value = operatingTime / sumOfStrokeOperatingTimes.TotalSeconds;
                }

                // The bus type's resource key selects which extra parameters are copied: the
                // Profibus, MD or Profinet address fields. Any other key copies none of them.
                if (operationalData.AvailableBus.IsValid)
                {
                    switch (operationalData.AvailableBus.Value.ResourceKey)
                    {
                        case "TYP_1110":
                            SetValue(dataDefService, "PRM_3006", operationalData.ProfibusIdentNumber);
                            SetValue(dataDefService, "PRM_1321", operationalData.DP1SlaveAddress);
                            SetValue(dataDefService, "PRM_1322", operationalData.DP2SlaveAddress);
                            break;

                        case "TYP_1111":
                            SetValue(dataDefService, "PRM_3592", operationalData.MD1SlaveAddress);
                            SetValue(dataDefService, "PRM_3593", operationalData.MD2SlaveAddress);
                            break;

                        case "TYP_4124":
                            SetValue(dataDefService, "PRM_5176", operationalData.ProfinetIpAddress);
                            SetValue(dataDefService, "PZD_1669", operationalData.ProfinetDeviceName);
                            break;

                        default:
                            break;
                    }
                }

                #endregion DataDefService Properties -> Operational Data Properties

                // Reached only when nothing above returned early or threw.
                operationalData.IsValid = true;
                operationalData.InfoText = PARAM_FILE_OK_TEXT;
                operationalData.TimeStamp = timeStamp;

                // Despite the variable names, these three lines read the display values of the
                // serial-number, order-number and device-tag parameters, in that order. If Get
                // returns null here, the resulting exception is caught below.
                string deviceSoftwareVersion = dataDefService.DataObjectRepository.Get(DataObjectHelper.GetIdentifier(ParameterId.PRM_1762_SerialNumber)).ValueAbstract.DisplayValue;

                string deviceHardwareVersion = dataDefService.DataObjectRepository.Get(DataObjectHelper.GetIdentifier(ParameterId.PRM_1760_OrderNumber)).ValueAbstract.DisplayValue;

                string deviceAdditionalInformation = dataDefService.DataObjectRepository.Get(DataObjectHelper.GetIdentifier(ParameterId.PRM_1165_DeviceTag)).ValueAbstract.DisplayValue;

                return new CreateOperationalDataResponse(operationalData,
                    productType,
                    variant,
                    deviceSoftwareVersion,
                    deviceHardwareVersion,
                    deviceAdditionalInformation);
            }
            catch (Exception ex)
            {
                // The separator is the two characters backslash and n, not a line break. Product
                // type falls back to Unknown for any exception, even one thrown after the product
                // type was read.
                operationalData.InfoText = PARAM_FILE_ERROR_TEXT + "\\n" + ex.Message + "\\n" + ex.StackTrace;
                return new CreateOperationalDataResponse(operationalData, ProductType.Unknown);
            }
            finally
            {
                // dataDefService is still null if the method returned before creating it.
                // Otherwise it is disposed whatever the outcome.
                dataDefService?.Dispose();
            }
        }

        /// <summary>
        /// Plain pass-through used by the first pass of CalculateKPIsAsync.
        /// </summary>
        private async Task<CreateOperationalDataResponse> CreateOperationalData(string[] unzippedFiles, ConcurrentDictionary<string, List<SnapshotFileData>> dictionary)
        {
            return await CreateOperationalDataAndDataDefService(unzippedFiles, dictionary);
        }

        /// <summary>
        /// Returns true only when both files are valid. Otherwise it records a single incorrect
        /// entry: the event-log text followed by a newline if the event log failed, then the
        /// parameter text if the parameter file failed.
        /// </summary>
        private bool AllSnapshotFilesExist(bool eventLogFileValid, string eventLogFileInfoText,
            bool parameterFileValid, string paramFileInfoText, KPIBundle kpiBundle, string snapshotFileName)
        {
            StringBuilder sb = new StringBuilder();
            if (!eventLogFileValid || !parameterFileValid)
            {
                if (!eventLogFileValid)
                {
                    sb.Append(eventLogFileInfoText);
                    sb.Append("\n");
                }
                if (!parameterFileValid)
                {
                    sb.Append(paramFileInfoText);
                }

                AddIncorrectDataSetFile(sb.ToString(), kpiBundle, snapshotFileName);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Copies one data object's value into a typed ValidateableObject field chosen by its
        /// generic type. Numeric fields need a DataObjectValueScaled, and a null scaled value
        /// becomes 0 through GetValueOrDefault. Casts from decimal truncate toward zero, so 12.7
        /// gives 12, and an out-of-range value such as a negative number for uint throws
        /// OverflowException. The empty catch swallows every exception, so a failed conversion just
        /// leaves the field unchanged.
        /// </summary>
        private void SetValue(DataDefinitionServiceRenlanix dataDefinitionService, string id, ValidateableObject value, bool checkForDefault = false)
        {
            DataObject dataObject = dataDefinitionService.DataObjectRepository?.Get(id);
            if (dataObject == null)
            {
                return;
            }

            // With checkForDefault, an object that has a default and still holds it is not copied,
            // leaving the field as it was.
            if (checkForDefault && dataObject.ValueAbstract.HasDefaultValue && dataObject.ValueAbstract.IsValueEqualsToDefault)
            {
                return;
            }

            DataObjectValue dov = dataObject.ValueAbstract;

            try
            {
                switch (value)
                {
                    case ValidateableValue<uint> u:
                        if (dov is DataObjectValueScaled dovs)
                        {
                            u.Value = (uint)dovs.Value.GetValueOrDefault();
                        }
                        break;
                    case ValidateableValue<int> u:
                        if (dov is DataObjectValueScaled dovu)
                        {
                            u.Value = (int)dovu.Value.GetValueOrDefault();
                        }
                        break;
                    case ValidateableValue<TimeSpan> u:
                        if (dov is DataObjectValueScaled dovts)
                        {
                            // The string form must parse as a non-negative integer; text like
                            // "1.5" or "-3" returns without setting anything. The number is scaled
                            // and truncated to uint before the unit is applied. Example: "7" with
                            // scale factor 0.5 gives 3.5, truncated to 3, which is 3 minutes if
                            // the unit is Minute. Units other than the four below leave the field
                            // unchanged.
                            if (!uint.TryParse(dovts.GetValueAsString(), out uint timeDuration))
                            {
                                return;
                            }
                            uint value2 = (uint)(timeDuration * dovts.ScaleFactor);
                            if (dovts.Unit == UnitTypeBase.Second)
                            {
                                u.Value = TimeSpan.FromSeconds(value2);
                            }
                            else if (dovts.Unit == UnitTypeBase.Minute)
                            {
                                u.Value = TimeSpan.FromMinutes(value2);
                            }
                            else if (dovts.Unit == UnitTypeBase.Hour)
                            {
                                u.Value = TimeSpan.FromHours(value2);
                            }
                            else if (dovts.Unit == UnitTypeBase.Millisecond)
                            {
                                u.Value = TimeSpan.FromMilliseconds(value2);
                            }
                        }
                        break;
                    case ValidateableValue<double> u:
                        if (dov is DataObjectValueScaled dovd)
                        {
                            u.Value = (double)dovd.Value.GetValueOrDefault();
                        }
                        break;
                    case ValidateableValue<decimal> u:
                        if (dov is DataObjectValueScaled dovde)
                        {
                            u.Value = dovde.Value.GetValueOrDefault();
                        }
                        break;
                    case ValidateableValue<short> u:
                        if (dov is DataObjectValueScaled dovsh)
                        {
                            u.Value = (short)dovsh.Value.GetValueOrDefault();
                        }
                        break;
                    case ValidateableValue<ushort> u:
                        if (dov is DataObjectValueScaled dovushort)
                        {
                            u.Value = (ushort)dovushort.Value.GetValueOrDefault();
                        }
                        break;
                    case ValidateableValue<string> u:
                        // Strings are trimmed, and a null string becomes empty rather than null.
                        u.Value = dov.GetValueAsString()?.Trim() ?? string.Empty;
                        break;
                    case ValidateableValue<TranslatableString> u:
                        // Stores the ID of the selected list item, not its display text. No
                        // selection or an empty ID leaves the field unchanged.
                        if (dov is DataObjectValueEnum dove)
                        {
                            string valueString = dove.SelectedValue?.ValueListItem.ID;
                            if (!String.IsNullOrEmpty(valueString))
                            {
                                u.Value = new TranslatableString(valueString);
                            }
                        }
                        break;
                    default:
                        // Thrown for an unsupported field type, but the catch below swallows it
                        // too, so such a field simply stays unset.
                        throw new ArgumentException();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the single .cdp event log and rejects it if an event log with the same last write
        /// time was already accepted under the header serial number. On that duplicate path the out
        /// file is already set while false is returned. Any exception, including several .cdp
        /// files, yields the error text and a null file.
        /// </summary>
        private bool CreateEventLogFile(string[] unzippedFiles, ConcurrentDictionary<string, List<SnapshotFileData>> dictionary, out EventLogFile eventLogFile, out string infoText)
        {
            eventLogFile = null;
            try
            {
                string evtLogFilePath = unzippedFiles.SingleOrDefault(x => x.ToLower().EndsWith(".cdp"));

                if (evtLogFilePath == null)
                {
                    infoText = EVT_LOG_FILE_NOT_EXISTS_TEXT;
                    return false;
                }

                // The copy is needed because C# does not allow an out parameter to be captured in
                // the lambda below.
                EventLogFile tmpEventLogFile = eventLogFile = EventLogFileFactory.Create(evtLogFilePath);

                if (dictionary.TryGetValue(eventLogFile.EventLogFileHeader.SerialNumber, out List<SnapshotFileData> list) &&
                    list.FirstOrDefault(x => x.EventLogFile.LastTimeWriteUTC == tmpEventLogFile.LastTimeWriteUTC) != null)
                {
                    infoText = EVT_LOG_FILE_DUBLICATE_TEXT;
                    return false;
                }
                infoText = EVT_LOG_FILE_OK_TEXT;
                return true;
            }
            catch (Exception)
            {
                infoText = EVT_LOG_FILE_ERROR_TEXT;
                return false;
            }
        }

        /// <summary>
        /// Second pass: one KPIDataSet per serial number, each with a KPIDataSetFile per snapshot
        /// in the group and overall values. Cancellation is checked per group and per snapshot.
        /// Returning mid-group drops that group, and nothing half-built is added to the bundle.
        /// </summary>
        private async Task AddDataSet(KPIBundle kpiBundle, Dictionary<string, List<SnapshotFileData>> dict, EventHandler<int> currentIndexHandler, CancellationToken ct = default)
        {
            int counter = 0;
            foreach (KeyValuePair<string, List<SnapshotFileData>> item in dict)
            {
                if (ct.IsCancellationRequested)
                {
                    return;
                }

                // The progress index is reported on the thread pool, so handlers run
                // asynchronously and may see the indices out of order. In this pass the index
                // counts serial numbers, whereas in the first pass it counted snapshots.
                int index = counter++;
                _ = Task.Run(() => currentIndexHandler?.Invoke(this, index));

                List<KPIDataSetFile> kpiDataSetFiles = new List<KPIDataSetFile>();

                // Only snapshots with an event log feed the analysis. A group with none gets no
                // KPIDataSet at all.
                List<SnapshotFileData> snapshotFilesWithEventLog = item.Value.Where(x => x.EventLogFile != null).ToList();

                if (snapshotFilesWithEventLog.Any())
                {
                    // The first snapshot's product type, variant and header generation configure
                    // the event log definitions for the whole group.
                    SnapshotFileData snapshotFileData = snapshotFilesWithEventLog.First();

                    // All event logs of one device are analyzed together in one EventLogAnalysis,
                    // which is kept on the data set for later use.
                    EventLogAnalysis eventLogAnalysis = new EventLogAnalysis(
                        await EventLogFactory.Create(snapshotFileData.ProductType, snapshotFileData.Variant,
                        snapshotFileData.EventLogFile.EventLogFileHeader.DeviceIdentType.GetGeneration(),
                        eventLogfiles: snapshotFilesWithEventLog.Select(y => y.EventLogFile).ToArray()),
                        EventLogAnalysisValueFlags.All);

                    // Per-file results are keyed by DateTime. The loop below looks each snapshot
                    // up by its event log's LastTimeWriteUTC.
                    eventLogAnalysis.AnalyzeFilesEvents(out Dictionary<DateTime, EventLogAnalysisValues> eventLogAnalysisValuesDict);

                    foreach (SnapshotFileData snapshotFileInfo in item.Value)
                    {
                        if (ct.IsCancellationRequested)
                        {
                            return;
                        }

                        KPIDataSetFile kpiDataSetFile = new KPIDataSetFile()
                        {
                            IsValid = true,
                            InfoText = SNAPSHOT_FILE_OK,
                            SerialNumber = snapshotFileInfo.SerialNumber,
                            OrderNumber = snapshotFileInfo.OrderNumber,
                            DeviceTAG = snapshotFileInfo.DeviceTAG,
                            SnapshotFileName = snapshotFileInfo.SnapshotFileName,
                        };

                        kpiDataSetFiles.Add(kpiDataSetFile);

                        // A snapshot with no result under its last write time gets no KpiValues
                        // assigned.
                        if (eventLogAnalysisValuesDict.TryGetValue(snapshotFileInfo.EventLogFile.LastTimeWriteUTC, out EventLogAnalysisValues eventLogVals))
                        {
                            kpiDataSetFile.KpiValues = GetKPIValues(snapshotFileInfo.DeviceOperationalData, eventLogVals);
                        }
                    }

                    // The serial number comes from the group key, which for accepted snapshots
                    // equals each entry's SerialNumber.
                    KPIDataSet kpiDataSet = new KPIDataSet()
                    {
                        SerialNumber = item.Key,
                        KPIDataSetFiles = kpiDataSetFiles,
                        EventLogAnalysis = eventLogAnalysis
                    };

                    EventLogAnalysisValues overallEventLogVals;

                    // The overall analysis covers all files of the group at once. It is the
                    // event-log side of the overall KPI values.
                    eventLogAnalysis.AnalyzeOverallEvents(out overallEventLogVals, true);

                    // The newest snapshot is chosen by its parameter-file timestamp.
                    // OrderByDescending is stable, so among equal timestamps the earliest entry in
                    // the list wins.
                    var latestSnapshotFileData = item.Value.OrderByDescending(x => x.DeviceOperationalData.TimeStamp).FirstOrDefault();

                    // KpiValues.TimeStamp is copied from the parameter-file timestamp in
                    // GetKPIValues, so this picks the newest file by the same measure among the
                    // built files.
                    var latestKpiDataSetFilesValues = kpiDataSetFiles.OrderByDescending(x => x.KpiValues.TimeStamp).FirstOrDefault();

                    // Overall values combine the newest parameter data with the overall event-log
                    // analysis. Their most frequent error is then replaced by the newest file's
                    // own value.
                    kpiDataSet.KPIOverallValues = GetOverallValues(latestSnapshotFileData?.DeviceOperationalData, overallEventLogVals, latestKpiDataSetFilesValues);
                    kpiBundle.KPIDataSets.Add(kpiDataSet);
                }
            }
        }

        /// <summary>
        /// Builds overall values like a per-file entry. Only MostFrequentError is taken from the
        /// newest file rather than from the overall analysis.
        /// </summary>
        private KPIValues GetOverallValues(DeviceOperationalData latestDeviceOperationalData, EventLogAnalysisValues overallAnalysisValues, KPIDataSetFile latestDataSetFile)
        {
            var kpiOverallValues = GetKPIValues(latestDeviceOperationalData, overallAnalysisValues);
            kpiOverallValues.MostFrequentError = latestDataSetFile.KpiValues.MostFrequentError;
            return kpiOverallValues;
        }

        /// <summary>
        /// Merges one snapshot's parameter data with event-log analysis values. Timing, error and
        /// median figures come from the event log, and device settings and counters come from the
        /// parameter file. For the five values at the end the parameter file wins when valid.
        /// Example: a valid parameter MaxMotorStartsPerHour of 30 becomes a value of 30 marked with
        /// origin ParameterFile; an invalid one falls back to the event-log figure.
        /// </summary>
        private KPIValues GetKPIValues(DeviceOperationalData parameterFile, EventLogAnalysisValues eventLogVals)
        {
            return new KPIValues(true)
            {
                TimeStamp = parameterFile.TimeStamp,

                AnalyseEnd = eventLogVals.AnalyseEnd,
                AnalyseStart = eventLogVals.AnalyseStart,
                AnalyzablePercentage = eventLogVals.AnalyzablePercentage,
                UptimePercentage = eventLogVals.UptimePercentage,

                LastOccurredError = eventLogVals.LastOccurredError,
                MostFrequentError = eventLogVals.MostFrequentError,
                LongestPendingError = eventLogVals.LongestPendingError,

                MedianDetectedOperatingMode = eventLogVals.MedianDetectedOperatingMode,
                MedianMotorRunningTimePerHour = eventLogVals.MedianMotorRunningTimePerHour,
                MedianMotorStartsPerHour = eventLogVals.MedianMotorStartsPerHour,
                MotorBreakTime = eventLogVals.MotorBreakTime,
                RotationDirectionIncorrectCount = eventLogVals.RotationDirectionIncorrectCount,

                AvailableBus = parameterFile.AvailableBus,
                ClosingRotation = parameterFile.ClosingRotation,
                DP1SlaveAddress = parameterFile.DP1SlaveAddress,
                DP2SlaveAddress = parameterFile.DP2SlaveAddress,
                FirmwareVersion = parameterFile.FirmwareVersion,
                FullStrokeEquivalent = parameterFile.FullStrokeEquivalent,
                ValveCycleCount = parameterFile.ValveCycleCount,
                IdleTime = parameterFile.IdleTime,
                LimitSwitchTrippingsClose = parameterFile.LimitSwitchTrippingsClose,
                LimitSwitchTrippingsOpen = parameterFile.LimitSwitchTrippingsOpen,
                MD1SlaveAddress = parameterFile.MD1SlaveAddress,
                MD2SlaveAddress = parameterFile.MD2SlaveAddress,
                MaxTempControls = parameterFile.MaxTempControls,
                MaxTempMWG = parameterFile.MaxTempMWG,
                MaxVibration = parameterFile.MaxVibration,
                MeanTorqueValue = parameterFile.MeanTorqueValue,
                MinTempControls = parameterFile.MinTempControls,
                MinTempMWG = parameterFile.MinTempMWG,
                MotorStrokeOperatingTimeClose = parameterFile.MotorStrokeOperatingTimeClose,
                MotorStrokeOperatingTimeOpen = parameterFile.MotorStrokeOperatingTimeOpen,
                OnTimeWarning1 = parameterFile.OnTimeWarning1,
                OnTimeWarning2 = parameterFile.OnTimeWarning2,
                OperatingHours = parameterFile.OperatingHours,
                ProfibusIdentNumber = parameterFile.ProfibusIdentNumber,
                ProfinetDeviceName = parameterFile.ProfinetDeviceName,
                ProfinetIpAddress = parameterFile.ProfinetIpAddress,
                ReversingPrevention = parameterFile.ReversingPrevention,
                SetpointToleranceClose = parameterFile.SetpointToleranceClose,
                SetpointToleranceOpen = parameterFile.SetpointToleranceOpen,
                SystemStartsCount = parameterFile.SystemStartsCount,
                ThermalFaultsCount = parameterFile.ThermalFaultsCount,
                TorqueFaultsClose = parameterFile.TorqueFaultsClose,
                TorqueFaultsOpen = parameterFile.TorqueFaultsOpen,
                TorqueSwitchTrippingsClose = parameterFile.TorqueSwitchTrippingsClose,
                TorqueSwitchTrippingsOpen = parameterFile.TorqueSwitchTrippingsOpen,
                TrippingTorqueClose = parameterFile.TrippingTorqueClose,
                TrippingTorqueOpen = parameterFile.TrippingTorqueOpen,
                TypeOfEndPositionClosed = parameterFile.TypeOfEndPositionClosed,
                TypeOfEndPositionOpened = parameterFile.TypeOfEndPositionOpened,
                ProductionDate = parameterFile.ProductionDate,
                ProductName = parameterFile.ProductName,
                ValveManufacturer = parameterFile.ValveManufacturer,

                ValveOverallLength = parameterFile.ValveOverallLength,
                ValveCommissioningDate = parameterFile.ValveCommissioningDate,
                ValveMedium = parameterFile.ValveMedium,
                ValveMaxFlowRate = parameterFile.ValveMaxFlowRate,
                ValveMaxPermissibleTorque = parameterFile.ValveMaxPermissibleTorque,
                ValveNominalDiameter = parameterFile.ValveNominalDiameter,
                ValveNominalTorque = parameterFile.ValveNominalTorque,
                ValveProductionDate = parameterFile.ValveProductionDate,
                ValveServiceContact = parameterFile.ValveServiceContact,
                ValveStrokesUntilNextMaintenance = parameterFile.ValveStrokesUntilNextMaintenance,
                ValveType = parameterFile.ValveType,
                ValveSerialNumber = parameterFile.ValveSerialNumber,
                ValveCompressionStage = parameterFile.ValveCompressionStage,
                ValvePressureTemperatureClass = parameterFile.ValvePressureTemperatureClass,
                ValveFlangeSize = parameterFile.ValveFlangeSize,
                ValveOperatingPressure = parameterFile.ValveOperatingPressure,
                ValveOperatingTemperature = parameterFile.ValveOperatingTemperature,

        MaxMotorRunningTimePerHour = parameterFile.MaxMotorRunningTimePerHour.IsValid
                    ? new KPIDateCoupleValue<TimeSpan>(parameterFile.MaxMotorRunningTimePerHour.Value, origin: KPIOrigin.ParameterFile)
                    : eventLogVals.MaxMotorRunningTimePerHour,
                MaxMotorStartsPerHour = parameterFile.MaxMotorStartsPerHour.IsValid
                    ? new KPIDateCoupleValue<int>(parameterFile.MaxMotorStartsPerHour.Value, origin: KPIOrigin.ParameterFile)
                    : eventLogVals.MaxMotorStartsPerHour,
                MaxDetectedOperatingMode = parameterFile.MaxDetectedOperatingMode.IsValid
                    ? parameterFile.MaxDetectedOperatingMode
                    : eventLogVals.MaxDetectedOperatingMode,
                MotorRunTime = parameterFile.MotorRunningTime.IsValid
                    ? parameterFile.MotorRunningTime
                    : eventLogVals.MotorRunTime,
                MotorStarts = parameterFile.MotorStarts.IsValid
                    ? parameterFile.MotorStarts
                    : eventLogVals.MotorStarts
            };
        }

        /// <summary>
        /// A rejected snapshot is recorded with only its file name, the reason text and IsValid
        /// false. It carries no serial number, so it never joins a KPIDataSet.
        /// </summary>
        private void AddIncorrectDataSetFile(string infoText, KPIBundle kpiBundle, string snapshotFileName)
        {
            kpiBundle.IncorrectKPIDataSetFiles.Add(new KPIDataSetFile()
            {
                SnapshotFileName = snapshotFileName,
                InfoText = infoText,
                IsValid = false
            });
        }
        #endregion Private Methods

        #region Internal Classes

        /// <summary>
        /// Per-snapshot record built in the first pass of CalculateKPIsAsync and grouped by
        /// SerialNumber. Its event log's LastTimeWriteUTC and its operational data's TimeStamp are
        /// what the duplicate checks and the second-pass lookups compare.
        /// </summary>
        public class SnapshotFileData
        {
            public EventLogFile EventLogFile;
            public DeviceOperationalData DeviceOperationalData;
            public string SnapshotFileName;
            public ProductType ProductType;
            /// <summary>
            /// Null when the parameter dataset did not mark a variant as present.
            /// </summary>
            public int? Variant;
            public DateTime CreationTime;
            /// <summary>
            /// Taken from the parameter-file response, or from the event-log header when the
            /// response has none. It is the grouping key of the second pass.
            /// </summary>
            public string SerialNumber;
            public string OrderNumber;
            public string DeviceTAG;
        }
        #endregion Internal Classes
    }
}
