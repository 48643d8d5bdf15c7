/*
 * Reads data objects from an actuator through its communication manager and reports progress and
 * per-object results as ReadDataObjectServiceContext snapshots. Subscribing to Execute runs
 * DoWorkAsync, which resets the result lists and collects PRM, PZD and CHN identifiers, either
 * from the given data objects or through the subclass hook PrepareDataObjectsToReadAsync. It then
 * reads each group with DoWorkSub, and UpdateDataObjects sorts every response into success and
 * failure lists. SetProgress pushes those lists to the observer stored by DoWorkAsync. Subclasses
 * can also take parameters from binary files fetched from the device: ExtractDataFromFileAsync
 * parses them, and parameters not stored in NAND flash are read again from the device.
 */
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base.Results;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base
{
    /// <summary>
    /// Subclasses fill PrmIds, PzdIds and ChnIds in PrepareDataObjectsToReadAsync, and may use the
    /// file-reading helpers; the base class drives the read and the progress reporting.
    /// </summary>
    public abstract class ReadDataObjectsService : ServiceBase<ReadDataObjectServiceContext>
    {
        /// <summary>
        /// Stays None for the flag-based constructor, and then the three _all flags choose the
        /// types to read.
        /// </summary>
        private readonly DataObjectType _dataObjectType;

        /// <summary>
        /// These lists are replaced with new empty lists on each run of DoWorkAsync, so ids added
        /// before Execute is subscribed are discarded.
        /// </summary>
        protected List<string> PrmIds = new List<string>();
        protected List<string> PzdIds = new List<string>();
        protected List<string> ChnIds = new List<string>();

        /// <summary>
        /// Stored by DoWorkAsync; SetProgress calls OnNext on it, so SetProgress must not run
        /// before a run has started.
        /// </summary>
        private IObserver<ReadDataObjectServiceContext> _observer;

        /// <summary>
        /// The share of the 0..1 progress range that the current reading phase may use; DoWorkAsync
        /// resets it to 1.0 and scales it per data object type.
        /// </summary>
        protected double SumFactor = 1.0;

        private double _progressMax = 1.0;
        /// <summary>
        /// The minimum rise in progress needed before a new snapshot is emitted; InitProgress keeps
        /// it between 0.01 and 1.0.
        /// </summary>
        private double _progressPercentStep = 0.01;

        private readonly bool _allPrms;
        private readonly bool _allPzds;
        private readonly bool _allChns;

        protected abstract Task PrepareDataObjectsToReadAsync(IObserver<ReadDataObjectServiceContext> observer, DataObjectType dataObjectType);

        /// <summary>
        /// Reads the listed objects only; the _all flags stay false, so no unread definitions are
        /// marked as failed afterwards.
        /// </summary>
        public ReadDataObjectsService(AlriniaActuatorBase actuator, List<DataObject> dataObjects, DataObjectType dataObjectType = DataObjectType.None, CancellationToken token = default(CancellationToken))
            : base(token)
        {
            if (actuator == null)
            {
                throw new ArgumentNullException(nameof(actuator));
            }

            if (dataObjects == null)
            {
                throw new ArgumentNullException(nameof(dataObjects));
            }

            // When DataObjects is non-null this type is not used by DoWorkAsync, which splits the
            // ids by prefix instead.
            _dataObjectType = dataObjectType;

            Actuator = actuator;
            DataObjects = dataObjects;

            Init();
        }

        /// <summary>
        /// DataObjects is never assigned here and stays null, which makes DoWorkAsync read every
        /// readable object of the flagged types.
        /// </summary>
        public ReadDataObjectsService(AlriniaActuatorBase actuator, bool allPrms, bool allPzds, bool allChns, CancellationToken token = default(CancellationToken))
            : base(token)
        {
            if (actuator == null)
            {
                throw new ArgumentNullException(nameof(actuator));
            }

            _dataObjectType = DataObjectType.None;

            _allPrms = allPrms;
            _allPzds = allPzds;
            _allChns = allChns;

            Actuator = actuator;

            Init();
        }

        /// <summary>
        ///     reads all data from the file and converts it to a list of DataEntries
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async Task<List<DataEntry>> ExtractDataFromFileAsync(byte[] args)
        {
            // Parsing runs on a thread-pool task; any read past the end of the buffer surfaces as
            // an exception from the awaited task.
            return await Task.Run(() =>
            {
                var byteArray = args;
                if (byteArray == null)
                {
                    throw new InvalidCastException("args.Argument");
                }

                using (var stream = new MemoryStream(byteArray))
                using (var br = new BinaryReader(stream))
                {
                    try
                    {
                        // Header: four 16-bit fields, of which only the entry count is used; the
                        // remaining fields are consumed to advance the reader.
                        br.ReadUInt16();                               //interface_version
                        br.ReadUInt16();                               //Identitäten
                        var count = br.ReadUInt16();                   //Einträgen
                        br.ReadUInt16();                               //reserved
                        // After the header come count pairs of 32-bit id and offset, then sizes
                        // are derived from the offsets without moving the reader, then a 64-bit
                        // timestamp, then the values in entry order.
                        var result = CreateParameterList(br, count);
                        AddParameterSize(result, br);
                        br.ReadUInt64();                               //timestamp
                        AddValues(result, br);
                        return result;
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
            });
        }

        protected AlriniaActuatorBase Actuator { get; set; }

        protected List<DataObject> DataObjects { get; }

        public override IObservable<ReadDataObjectServiceContext> Execute { get; protected set; }
        protected IList<DataObject> DataObjectsAll { get; private set; }
        protected IList<DataObject> DataObjectsSuccess { get; private set; }
        protected IList<DataObject> DataObjectsFailed { get; private set; }

        protected double Progress { get; set; }

        protected CommunicationError ErrorId { get; private set; }
        protected byte Result { get; private set; }
        protected int CurrentUserLevel { get; private set; }

        protected bool IsReadingAllDataObjects { get; private set; }

        protected List<DataObject> DataObjectsInDataDef { get; }

        /// <summary>
        /// Filters the repository's objects of the given type to those whose ReadLevel does not
        /// exceed userLevel; an object with ReadLevel equal to the level is included.
        /// </summary>
        protected List<DataObject> GetAllReadableDataObjects(DataObjectType doType, int userLevel)
        {
            return Actuator.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetAll(doType)
                .Where(x => x.ReadLevel <= userLevel).ToList();
        }

        /// <summary>
        ///     reads the data objects with the given ids and reports the progress.
        /// </summary>
        /// <param name="dataObjectIds"></param>
        /// <param name="percentage"></param>
        protected async Task DoWorkSub(List<string> dataObjectIds, double percentage)
        {
            // Captured before the read so each progress report is placed after what earlier groups
            // already reported.
            var progressOffset = Progress;

            var cm = Actuator.CommunicationManager;
            // An empty id list returns without touching progress or the result lists, so a group
            // with no ids uses none of the progress range.
            if ((cm == null) || (dataObjectIds == null) || (dataObjectIds.Count == 0) || Token.IsCancellationRequested)
            {
                return;
            }

            var isOptimzedSupported = Actuator.IsOptimzedReadDataObjectsSupported;
            var resp = cm.ReadDataObjects(dataObjectIds, isOptimzedSupported, Token);
            // The response reports its own progress from 0 to 1; it is mapped into this group's
            // share, e.g. offset 0.2, percentage 0.5 and x = 0.4 give 0.4.
            resp.Progress.Subscribe(x =>
            {
                var value = progressOffset + (x * percentage);
                SetProgress(value, resp.ErrorId, resp.Result);
            });

            // Results are only applied after the whole read completes, so the success and failure
            // lists in progress snapshots lag until then.
            await resp.Completed;
            UpdateDataObjects(resp.DataObjects);
        }

        /// <summary>
        ///     get the result status and the read value and put to the dataobject
        /// </summary>
        /// <param name="responseReadDataObjects"></param>
        protected void UpdateDataObjects(List<ResponseReadDataObject> responseReadDataObjects)
        {
            // Maps each response to the repository's data object, writes the result and status
            // bytes, stores the value or marks an error, and appends it to the matching lists.
            DataObjectRepositoryRenlanix doRepo = Actuator.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix;

            if (responseReadDataObjects.Count == 0)
            {
                return;
            }

            foreach (ResponseReadDataObject rrdo in responseReadDataObjects)
            {
                // A response without an error but with a result byte other than 0x00 or 0xAA gets
                // the error id DataElementNoDetails assigned.
                if (!rrdo.HasError && rrdo.ResultByte != 0x00 && rrdo.ResultByte != 0xAA)
                {
                    rrdo.ErrorId = CommunicationError.DataElementNoDetails;
                }

                DataObjectRenlanix dataObject = doRepo.GetRenlanix(rrdo.Identifier);

                // Identifiers unknown to the repository are skipped and appear in none of the
                // result lists.
                if (dataObject == null)
                {
                    continue;
                }

                dataObject.ReadResultByte = rrdo.ResultByte;
                dataObject.ReadStatusByte = rrdo.StatusByte;

                if (rrdo.HasError)
                {
                    DataObjectsFailed.Add(dataObject);
                    dataObject.ValueAbstract.ReadWriteState = ReadWriteState.Error;
                }
                else
                {
                    DataObjectsSuccess.Add(dataObject);
                    // The value is stored with origin Actuator before the state is set to OK.
                    dataObject.ValueAbstract.SetValueBase(rrdo.Value, OriginOfValue.Actuator);
                    dataObject.ValueAbstract.ReadWriteState = ReadWriteState.OK;
                }

                DataObjectsAll.Add(dataObject);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="currentUserLevel"></param>
        /// <returns></returns>
        protected List<string> GetMenuProzessdata(int currentUserLevel)
        {
            // Collects the ids of process data (Pdi) objects that menu items reference and that
            // the given user level may read; an object referenced by several menu items appears
            // once per item.
            return (from x in
                        (from x in Actuator.DataDefinitionServiceRenlanix.MenuRepositoryRenlanix.MenuFlatList
                         where x is MenuItemDataObject
                         select x).Cast<MenuItemDataObject>().Select(x => x.DataObject)
                    where (x.DataObjectType == DataObjectType.Pdi) && (x.ReadLevel <= currentUserLevel)
                    select x.ID).ToList();
        }

        /// <summary>
        /// Resets Progress to 0 and sets the upper clamp; a step below 0.01 is raised to 0.01 and
        /// one above 1.0 is lowered to 1.0.
        /// </summary>
        protected void InitProgress(double max, double progressStep = 0.01)
        {
            if (progressStep < 0.01)
            {
                progressStep = 0.01;
            }

            if (progressStep > 1.0)
            {
                progressStep = 1.0;
            }

            Progress = 0.0;

            _progressMax = max;
            _progressPercentStep = progressStep;
        }

        /// <summary>
        /// Reports progress with no new error; an earlier error stays stored in ErrorId and Result.
        /// </summary>
        protected void SetProgress(double progress, bool ignoreStep = false)
        {
            SetProgress(progress, CommunicationError.None, 0x00, ignoreStep);
        }

        protected void SetProgress(double progress, CommunicationError errorId, byte result, bool ignoreStep = false)
        {
            // Progress is clamped to the range 0.._progressMax before it is compared or stored.
            if (progress < 0.0)
            {
                progress = 0.0;
            }

            if (progress > _progressMax)
            {
                progress = _progressMax;
            }

            // Errors are sticky: a non-None error id is kept for later reports, and
            // CommunicationError.None never clears it.
            if (errorId != CommunicationError.None)
            {
                ErrorId = errorId;
                Result = result;
            }

            // Forced reports carry the stored error, so the final report of a run shows any error
            // seen earlier.
            if (ignoreStep)
            {
                errorId = ErrorId;
                result = Result;
            }

            // Small changes are suppressed: with Progress 0.30 and step 0.01, 0.305 is dropped and
            // 0.311 is emitted; forced reports always go out and may also move progress backwards.
            if ((progress > (Progress + _progressPercentStep)) || ignoreStep)
            {
                Progress = progress;
                _observer.OnNext(new ReadDataObjectServiceContext(errorId != CommunicationError.None, Token.IsCancellationRequested, errorId, result, progress, (IReadOnlyList<DataObject>)DataObjectsAll, (IReadOnlyList<DataObject>)DataObjectsSuccess, (IReadOnlyList<DataObject>)DataObjectsFailed));
            }
        }

        /// <summary>
        ///     Initialize the service.
        /// </summary>
        private void Init()
        {
            // Each subscription starts DoWorkAsync and completes the observer when it finishes;
            // Publish().RefCount() lets concurrent subscribers share one run, and values reach
            // them only through SetProgress calling the stored observer.
            Execute = Observable
                .Create<ReadDataObjectServiceContext>(observer => Observable
                    .FromAsync(() => DoWorkAsync(observer))
                    .Subscribe(x => { }, observer.OnCompleted)).Publish().RefCount();
        }

        /// <summary>
        /// </summary>
        /// <returns>One of the enumeration values</returns>
        private async Task DoWorkAsync(IObserver<ReadDataObjectServiceContext> observer)
        {
            if (observer == null)
            {
                throw new ArgumentNullException(nameof(observer));
            }

            // The observer, lists and id buffers are set per run, so each new subscription after a
            // finished run starts from empty results.
            _observer = observer;

            DataObjectsAll = new List<DataObject>();
            DataObjectsSuccess = new List<DataObject>();
            DataObjectsFailed = new List<DataObject>();

            PrmIds = new List<string>();
            PzdIds = new List<string>();
            ChnIds = new List<string>();

            // True only for the flag-based constructor, since the other constructor rejects a null
            // list.
            IsReadingAllDataObjects = DataObjects == null;

            SumFactor = 1.0;

            if (Actuator == null)
            {
                throw new NullReferenceException(nameof(Actuator));
            }

            var cm = Actuator.CommunicationManager;

            if (cm == null)
            {
                // Without a communication manager the run ends without emitting anything, and the
                // observer only sees completion.
                return;
            }

            if (DataObjects == null)
            {
                if (cm == null)
                {
                    throw new NullReferenceException(nameof(cm));
                }

                // The user level is fetched only when reading all objects; UpdateValueStates uses
                // it to set the result bytes of unread objects.
                var responseGetUserLevel = await cm.GetUserLevelAsync(new RequestGetUserLevel());

                CurrentUserLevel = responseGetUserLevel.UserLevel;

                if (_dataObjectType == DataObjectType.None)
                {
                    // Each flagged type first gets an equal share, e.g. all three flags give 1/3
                    // each.
                    int trueCount = (_allPrms ? 1 : 0) + (_allPzds ? 1 : 0) + (_allChns ? 1 : 0);

                    double sumRest = 0.0;
                    if (trueCount > 0)
                    {
                        double sumShare = SumFactor / trueCount;

                        if (_allPrms)
                        {
                            // The hook may lower SumFactor to use part of its share itself; what
                            // remains is added up and becomes the share for the reading phase
                            // below.
                            SumFactor = sumShare;
                            await PrepareDataObjectsToReadAsync(observer, DataObjectType.Prm);
                            sumRest += SumFactor;
                        }

                        if (_allPzds)
                        {
                            SumFactor = sumShare;
                            await PrepareDataObjectsToReadAsync(observer, DataObjectType.Pdi);
                            sumRest += SumFactor;
                        }

                        if (_allChns)
                        {
                            SumFactor = sumShare;
                            await PrepareDataObjectsToReadAsync(observer, DataObjectType.Chn);
                            sumRest += SumFactor;
                        }

                        // If every hook leaves SumFactor unchanged, the remaining share sums back
                        // to 1.0.
                        SumFactor = sumRest;
                    }
                }
                else
                {
                    await PrepareDataObjectsToReadAsync(observer, _dataObjectType);
                }
            }
            else
            {
                // Ids are grouped by prefix; an id starting with none of PRM, PZD or CHN is not
                // read at all.
                List<string> dobjIds = DataObjects.Select(dataObject => dataObject.ID).ToList();
                PrmIds.AddRange(dobjIds.FindAll(x => x.StartsWith("PRM")));
                PzdIds.AddRange(dobjIds.FindAll(x => x.StartsWith("PZD")));
                ChnIds.AddRange(dobjIds.FindAll(x => x.StartsWith("CHN")));
            }

            // Each group's progress share is proportional to its id count, e.g. 30 PRM and 10 PZD
            // ids with SumFactor 1.0 give 0.75 and 0.25.
            double sum = PrmIds.Count + PzdIds.Count + ChnIds.Count;
            if (sum > 0.0)
            {
                await DoWorkSub(PrmIds, (PrmIds.Count / sum) * SumFactor);
                await DoWorkSub(PzdIds, (PzdIds.Count / sum) * SumFactor);
                await DoWorkSub(ChnIds, (ChnIds.Count / sum) * SumFactor);

                // Only when reading everything are definitions that produced no response added as
                // failures for each flagged type.
                if (IsReadingAllDataObjects)
                {
                    if (_allPrms)
                    {
                        UpdateValueStates(DataObjectType.Prm);
                    }

                    if (_allPzds)
                    {
                        UpdateValueStates(DataObjectType.Pdi);
                    }

                    if (_allChns)
                    {
                        UpdateValueStates(DataObjectType.Chn);
                    }
                }
            }

            // Always ends with a forced report at 1.0, clamped to _progressMax, which carries any
            // stored error.
            SetProgress(1.0, ignoreStep: true);
        }

        private void UpdateValueStates(DataObjectType doType)
        {
            _ = Actuator.CommunicationManager;

            // Each object of this type in the data definition that is not already in
            // DataObjectsAll is added to the all and failed lists and marked as an error.
            var allDataObjectsInDataDefinitions = ((DataDefinitionServiceRenlanix) Actuator.DataDefinitionService).DataObjectRepositoryRenlanix.GetAllRenlanix(doType).ToList();
            var readableDataObjectsForDoType = DataObjectsAll.Where(x => x.DataObjectType == doType);
            foreach (var dataObject in allDataObjectsInDataDefinitions)
            {
                // dataObject of the data definition which was not read
                if (readableDataObjectsForDoType.FirstOrDefault(x => x.ID == dataObject.ID) == null)
                {
                    DataObjectsAll.Add(dataObject);
                    DataObjectsFailed.Add(dataObject);
                    
                    if (dataObject.ValueAbstract.ReadWriteState != ReadWriteState.Error)
                    {
                        dataObject.ValueAbstract.ReadWriteState = ReadWriteState.Error;
                    }

                    // The result byte tells the two cases apart: 0x01 when the user level is below
                    // the object's read level, otherwise 0x80; the status byte is cleared in both
                    // cases.
                    if (dataObject.ReadLevel > CurrentUserLevel)
                    {
                        dataObject.ReadStatusByte = 0;
                        dataObject.ReadResultByte = 0x01;
                    }
                    else
                    {
                        dataObject.ReadStatusByte = 0;
                        dataObject.ReadResultByte = 0x80;
                    }
                }
            }
        }

        /// <summary>
        /// Definitions above the current user level are ignored; readable ones with a response are
        /// applied through UpdateDataObjects, and the ids of readable ones without a response are
        /// returned.
        /// </summary>
        private List<string> FilterDataObjects(List<ResponseReadDataObject> readDobjs, List<DataObjectRenlanix> allDefParameters)
        {
            var unreadDataObjectIds = new List<string>();
            var readDataObjects = new List<ResponseReadDataObject>();

            foreach (var parameter in allDefParameters)
            {
                if (parameter.ReadLevel > CurrentUserLevel)
                {
                    continue;
                }

                // If several responses share an identifier, only the first one in the list is
                // used.
                var readDobj = readDobjs.FirstOrDefault(x => x.Identifier == parameter.ID);
                if (readDobj != null)
                {
                    readDataObjects.Add(readDobj);
                }
                else
                {
                    unreadDataObjectIds.Add(parameter.ID);
                }
            }

            UpdateDataObjects(readDataObjects);

            return unreadDataObjectIds;
        }

        private void ResetProgress()
        {
            // Resets the share to the full range and forces a report at 0.
            SumFactor = 1.0;
            SetProgress(0.0, ignoreStep: true);
        }

        protected async Task<List<string>> DoReadParametersFromFile(double percentage)
        {
            // Parameters are read from two device files; the first gets 80% of this step's
            // progress share and the second 20%.
            string filePath = "PARWORK\\PrmDat.bin";
            string filePathBDatDatBin = "PARWORK\\BDatDat.bin";

            // Readable parameters from a data definition
            var allPrmList = Actuator.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix
                .GetAllRenlanix(DataObjectType.Prm).ToList();

            var progressOffset = Progress;

            var doReadAllParametersPrmDatBinResult = await DoReadAllParameters(filePath, allPrmList, percentage * 0.8);
            var doReadAllParametersBDatDatBinResult = await DoReadAllParameters(filePathBDatDatBin, allPrmList, percentage * 0.2);

            // read the parameters from the file
            var readDobjs = new List<ResponseReadDataObject>();
            // A file that could not be read returns a null list, which counts as empty here.
            readDobjs.AddRange(doReadAllParametersPrmDatBinResult.ReadDataObjectsList ?? new List<ResponseReadDataObject>());
            readDobjs.AddRange(doReadAllParametersBDatDatBinResult.ReadDataObjectsList ?? new List<ResponseReadDataObject>());

            // Ids of readable parameters found in neither file are returned so the caller can read
            // them another way.
            var unreadDataObjectIds = FilterDataObjects(readDobjs, allPrmList);

            // Forces progress to the end of this step's share even if the transfers reported less.
            SetProgress(progressOffset + percentage, ignoreStep: true);

            return unreadDataObjectIds;
        }

        /// <summary>
        ///     extract the binary file to a list of read data object entries for successful read data objects
        /// </summary>
        /// <param name="filePath">the path to the binary file</param>
        /// <param name="allDataDefinitionPrm"></param>
        /// <param name="percentage">the share of the entire read data objects process so that the progress can be reported correctly</param>
        private async Task<DoReadAllParametersResult> DoReadAllParameters(string filePath, List<DataObjectRenlanix> allDataDefinitionPrm, double percentage)
        {
            // The level is nullable; comparing a ReadLevel with null is false in C#, so without a
            // current user level no parameter counts as readable.
            var currentUserLevel = Actuator.Authorization?.CurrentUserLevel?.Level;

            // get all data object params from a data definition and filter the ones that are not readable by the user
            var allReadableDataDefinitionPrm = allDataDefinitionPrm.Where(x => x.ReadLevel <= currentUserLevel).ToList();

            // all data objects as the entry after reading binary files
            var unreadDataObjectIdsFromFile = new List<ResponseReadDataObject>();

            // store current progress, update progress according to the stream
            var progressOffset = Progress;
            // Chunks are appended in arrival order to build the complete file image before
            // parsing.
            var memoryStream = new MemoryStream();

            // read the file from the ncu using a communication service
            var noManSkyXfrResult = Actuator.FileManager.ReadFile(filePath);
            IDisposable streamSubscriber = noManSkyXfrResult.Subscribe(x => { memoryStream.Write(x.DataChunk, 0, x.DataChunk.Length); });
            // Transfer progress from 0 to 1 is mapped into this file's share, starting at the
            // progress captured above.
            IDisposable progressSubscriber = noManSkyXfrResult.Select(x => x.Progress).Subscribe(x => { SetProgress(progressOffset + x * percentage); });

            // wait until the file is transfered
            await noManSkyXfrResult;
            // Both subscriptions are disposed only after the awaited transfer completes.
            progressSubscriber.Dispose();
            streamSubscriber.Dispose();

            // extract the data object entries from the raw binary data
            var byteArray = memoryStream.ToArray();
            memoryStream.Dispose();
            
            // An empty transfer yields a result with a null list. The caller treats that list
            // as empty.
            if (byteArray == null || byteArray.Length == 0)
            {
                // The true flag and the message mark the missing file; no device read is done in
                // this case.
                return new DoReadAllParametersResult(null, true, "File does not exist or could not be read");
            }

            var dataFromFileAsync = await ReadDataObjectsService.ExtractDataFromFileAsync(byteArray);
            foreach (DataEntry id in dataFromFileAsync)
            {
                // The numeric id from the file is turned into the PRM identifier form so it can be
                // matched with the data definition ids.
                unreadDataObjectIdsFromFile.Add(new ResponseReadDataObject(DataObjectHelper.GetPRMIdentifier((int)id.Id), id.Value, 0, 0));
            }

            // get only the properly defined data objects that could have been read from the binary file
            unreadDataObjectIdsFromFile = unreadDataObjectIdsFromFile.Where(y => allReadableDataDefinitionPrm.Select(x => x.ID).Contains(y.Identifier)).ToList();

            // Only parameters stored in NAND flash keep their file value as the sole source;
            // readable parameters found in the file but stored elsewhere are read again from the
            // device.
            var prmIdsFromDataDefValid = allReadableDataDefinitionPrm.Where(x => x.StorageType == StorageType.NandFlash).Select(x => x.ID).ToList();
            var prmIdsFromFileInvalid = unreadDataObjectIdsFromFile.Where(x => !prmIdsFromDataDefValid.Contains(x.Identifier)).Select(y => y.Identifier).ToList();

            // parameters from the file that are not stored in nand flash are read from the device
            List<DataObject> prmDataDefInvalid = Actuator.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetAll(DataObjectType.Prm).Where(x =>
                prmIdsFromFileInvalid.Contains(x.ID) && (x.ReadLevel <= currentUserLevel)).ToList();

            ReadDataObjectServiceContext obsResult = await Actuator.ReadDataObjects(prmDataDefInvalid, Token);
            // The device values are appended after the file entries, and only objects the device
            // read successfully are added.
            unreadDataObjectIdsFromFile.AddRange(obsResult.DataObjectsSuccess.Select(x =>
                new ResponseReadDataObject(x.ID, x.ValueAbstract.GetValueAsByteArray(), 0, 0)));

            return new DoReadAllParametersResult(unreadDataObjectIdsFromFile, false, null);
        }

        private async Task<List<ResponseReadDataObject>> DoReadAllParametersFallbackAsync(List<ResponseReadDataObject> prmResult, List<DataObjectRenlanix> allDataDefinitionPrm)
        {
            // Splits the definitions by storage type; readable non-flash parameters are read from
            // the device and their values are appended to prmResult, which is changed in place and
            // returned.
            List<string> nandFlashParameters = allDataDefinitionPrm.Where(x => x.StorageType == StorageType.NandFlash).Select(x => x.ID).ToList();
            List<string> ramParameters = allDataDefinitionPrm.Where(x => !nandFlashParameters.Contains(x.ID)).Select(y => y.ID).ToList();

            var currentUserLevel = Actuator.Authorization?.CurrentUserLevel?.Level;
            List<DataObject> prmDataDefToRead = Actuator.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetAll(DataObjectType.Prm).Where(x =>
                ramParameters.Contains(x.ID) && (x.ReadLevel <= currentUserLevel)).ToList();

            ReadDataObjectServiceContext obsResult = await Actuator.ReadDataObjects(prmDataDefToRead, Token);
            prmResult.AddRange(obsResult.DataObjectsSuccess.Select(x =>
                new ResponseReadDataObject(x.ID, x.ValueAbstract.GetValueAsByteArray(), 0, 0)));
            return prmResult;
        }

        private static void AddValues(IEnumerable<DataEntry> paramValues, BinaryReader br)
        {
            foreach (DataEntry paramEntry in paramValues)
            {
                // Reads each value in entry order from the current position, using the sizes set
                // by AddParameterSize; near the end of the stream ReadBytes may return fewer bytes
                // than requested.
                paramEntry.Value = br.ReadBytes((int)paramEntry.Size);
            }
        }

        private static List<DataEntry> CreateParameterList(BinaryReader br, ushort count)
        {
            var paramValues = new List<DataEntry>();
            for (int i = 0; i < count; i++)
            {
                // Each table entry is eight bytes: a 32-bit id followed by a 32-bit offset.
                uint id = br.ReadUInt32();
                uint offset = br.ReadUInt32();

                var entry = new DataEntry
                {
                    Id = id,
                    Offset = offset
                };

                paramValues.Add(entry);
            }

            return paramValues;
        }

        private static void AddParameterSize(List<DataEntry> paramValues, BinaryReader binaryReader)
        {
            // The last entry ends two bytes before the end of the stream.
            long fileEnd = binaryReader.BaseStream.Length - 2;
            int count = paramValues.Count;
            for (int i = 0; i < count; i++)
            {
                uint size;
                // Each size is the distance to the next entry's offset: offsets 100 and 104 in a
                // 120-byte file give sizes 4 and 120 - 2 - 104 = 14.
                if (i + 1 < count)
                {
                    var nextParam = paramValues[i + 1];
                    size = nextParam.Offset;
                }
                else
                {
                    size = (uint)fileEnd;
                }

                var param = paramValues[i];
                // Unsigned arithmetic: an offset larger than the next offset or the end position
                // wraps to a very large size.
                param.Size = size - param.Offset;
            }
        }
    }
}
