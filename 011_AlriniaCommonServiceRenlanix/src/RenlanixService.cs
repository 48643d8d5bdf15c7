using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects.Renlanix;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Timer;
using Alrinia.Common.Service.Renlanix.Ftp;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services;
using Alrinia.Common.Service.Renlanix.Services.Device;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;

namespace Alrinia.Common.Service.Renlanix
{
    /// <summary>
    /// The service for Renlanix devices: the IoService with the Renlanix protocol. Requests are
    /// framed by RenlanixProtocol (header, handle, service id, data, checksum); replies are cut out
    /// of the received byte stream, telegrams the device sends on its own (handle 0, type 0x55) go
    /// to the unrequested-protocol handling, all others to the frame buffer a request reads from.
    /// </summary>
    public partial class RenlanixService : IoService, IDataObjectReadWriteServiceRenlanix, IDataObjectMonitoringService
    {
        /// <summary>
        /// Where a data definition file (EnableAutoLoadDataDefinitionFile) is looked for:
        /// DataDefinitionFilePath when set, else DataDefinitionSubFolder below
        /// DataDefinitionFolderBase (My Documents when empty). The file is named
        /// DataDefinitionFileBase + DeviceProductProjectName + ".xml".
        /// </summary>
        public static string DataDefinitionFolderBase { get; set; } = string.Empty;
        public static string DataDefinitionFilePath { get; set; } = string.Empty;
        public static string DataDefinitionSubFolder { get; set; } = string.Empty;
        public static string DataDefinitionFileBase { get; set; } = string.Empty;

        private byte _handle;
        private FtpService _ftpService;

        public RenlanixService(IIoInterface ioInterface, IUserInfoManager userInfoManager = null, IDeviceTimerFactory deviceTimerFactory = null)
            : base(ioInterface, userInfoManager, deviceTimerFactory)
        {
        }

        #region Device

        /// <summary>
        /// Ident type of the connected device, from its ident code (Unknown before the device
        /// values are read).
        /// </summary>
        public DeviceIdentType DeviceIdentType => (CurrentDeviceValues?.IdentCode ?? -1).MapToDeviceIdentType();

        public ProductType DeviceProductType => DeviceIdentType.MapToProductType();

        /// <summary>
        /// Name of the device's data definition project, part of the data definition file name.
        /// </summary>
        public string DeviceProductProjectName => DeviceProductType.ToString();

        /// <summary>
        /// Display name of the device's product type (for example "AC 01.2").
        /// </summary>
        public string DeviceProductTypeName => DeviceProductType.GetDisplayName();

        /// <summary>
        /// Display name of the device's model: its product variant (a safety TIGRON shows "TIGRON
        /// SIL"), or its product type where the ident names no variant.
        /// </summary>
        public string DeviceProductModelName
        {
            get
            {
                try
                {
                    return DeviceIdentType.MapToProductVariant().GetDisplayName();
                }
                catch (ArgumentOutOfRangeException)
                {
                    return DeviceProductTypeName;
                }
            }
        }

        /// <summary>
        /// The OBEX file transfer of this service, created on first use for the current device.
        /// </summary>
        internal FtpService FtpService => _ftpService ??= new FtpService(this, CurrentDevice, DeviceProductType);

        #endregion

        #region Move

        /// <summary>
        /// Last move command in force (None, MoveStop, MoveOpen or MoveClose) of the repeated move
        /// writings.
        /// </summary>
        public RenlanixProtocol.ServiceIdent CurrentMoveStatus { get; set; } = RenlanixProtocol.ServiceIdent.None;

        /// <summary>
        /// The loop that repeats the current move command, null or completed when none runs.
        /// </summary>
        public Task CurrentMoveTask { get; set; }

        public int WriteMoveRepetitionRate { get; set; }
        public int WriteMoveForcedDelay { get; set; }
        public int WriteMoveTimeout { get; set; }
        public bool WriteMoveNonStream { get; set; }

        #endregion

        #region Protocol

        protected internal override RenlanixProtocol CreateProtocol(ServiceProtocol protocol = null)
        {
            var renlanixProtocol = protocol as RenlanixProtocol ?? new RenlanixProtocol();
            base.CreateProtocol(renlanixProtocol);
            renlanixProtocol.DataDefinitionService ??= DataDefinitionService;
            return renlanixProtocol;
        }

        protected internal override RenlanixProtocol CreateProtocol(AppResponse response)
        {
            var protocol = CreateProtocol((ServiceProtocol)null);
            response?.UpdateProtocol(protocol);
            return protocol;
        }

        /// <summary>
        /// Next request handle, 1 to 255; 0 is kept for telegrams the device sends on its own.
        /// </summary>
        private byte NextHandle()
        {
            _handle = (byte)(_handle >= 255 ? 1 : _handle + 1);
            return _handle;
        }

        /// <summary>
        /// Builds the request telegram of the service (with header, if given, and data) and sends
        /// it. Returns false when writing failed (recorded on the protocol).
        /// </summary>
        public async Task<bool> WriteProtocolInternAsync(ServiceProtocol protocol, byte[] register, byte[] context, RenlanixProtocol.ServiceIdent serviceId)
        {
            var renlanixProtocol = (RenlanixProtocol)protocol;
            renlanixProtocol.IoService ??= this;
            renlanixProtocol.DataDefinitionService ??= DataDefinitionService;
            renlanixProtocol.RequestData = new RenlanixProtocol(register, context, NextHandle(), serviceId).RequestData;
            renlanixProtocol.AlriniaServiceId = serviceId;
            renlanixProtocol.ResponseValue = null;
            return await WriteProtocolAsync(renlanixProtocol);
        }

        /// <summary>
        /// Reads the reply of the last request and checks it. Pending replies (the device is still
        /// working) and replies to other requests (another handle) are skipped.
        /// </summary>
        public async Task<bool> ReadProtocolInternAsync(ServiceProtocol protocol)
        {
            var renlanixProtocol = (RenlanixProtocol)protocol;
            for (var skipped = 0; ; skipped++)
            {
                if (!await ReadProtocolAsync(renlanixProtocol))
                {
                    return false;
                }

                if (renlanixProtocol.CheckIfPendingProtocol())
                {
                    InvokePendingProtocolReceived();
                    continue;
                }

                if (renlanixProtocol.CheckIfAsynchronResponseProtocol(out var msg) && skipped < TriesToSendMax)
                {
                    DebugWriteLine($"Response of another request skipped ({msg})");
                    continue;
                }

                break;
            }

            return renlanixProtocol.UpdateResultByResponse();
        }

        /// <summary>
        /// Sends a service request and reads its reply; a service without reply (negative result
        /// index) only sends. On a timeout the request is repeated up to TriesToSendMax times.
        /// </summary>
        public async Task<bool> ServiceExecute(RenlanixProtocol protocol, RenlanixProtocol.ServiceIdent serviceId, byte[] header = null, byte[] data = null)
        {
            var tries = Math.Max(1, TriesToSendMax);
            for (var sendCount = 1; ; sendCount++)
            {
                if (!await WriteProtocolInternAsync(protocol, header, data, serviceId))
                {
                    return false;
                }

                if (!protocol.ServiceIdContext.HasResponse)
                {
                    return true;
                }

                if (await ReadProtocolInternAsync(protocol))
                {
                    return true;
                }

                if (protocol.Error != ServiceError.TimeoutOccured || sendCount >= tries || !ConfirmRetryProtocol(protocol, sendCount) || !IsConnected)
                {
                    return false;
                }

                DebugWriteLine($"Timeout: request {serviceId} repeated ({sendCount + 1}/{tries})");
                protocol.Error = ServiceError.NoError;
                protocol.ErrorMessage = null;
            }
        }

        /// <summary>
        /// Cuts the received bytes into telegrams. Bytes before a header byte are dropped; a
        /// telegram with a wrong checksum is dropped as a whole.
        /// </summary>
        protected override async Task CheckInputDataAsync()
        {
            if (!(CommInterface is ICommProtocolInterface reader))
            {
                await base.CheckInputDataAsync();
                return;
            }

            while (CommInterface.IsInputDataAvailable)
            {
                var first = (await reader.ReadAsync(1)).Data;
                if (first == null || first.Length < 1)
                {
                    return;
                }

                if (first[0] != 0x00 && first[0] != 0x01 && first[0] != 0xFE)
                {
                    continue;
                }

                var length = (await reader.ReadAsync(2)).Data;
                if (length == null || length.Length < 2)
                {
                    CommInterface.ClearInputStream();
                    return;
                }

                var dataLength = first[0] == 0xFE ? length[0] | (length[1] << 8) : length[1];
                var rest = (await reader.ReadAsync(2 + dataLength + 2)).Data;
                if (rest == null || rest.Length < 2 + dataLength + 2)
                {
                    CommInterface.ClearInputStream();
                    return;
                }

                var frame = new List<byte>(first) { length[0], length[1] };
                frame.AddRange(rest);
                var telegram = frame.ToArray();
                LogProtocol(telegram, true);
                if (!CrcCalc.Check(telegram))
                {
                    DebugWriteLine($"Telegram with wrong checksum dropped: {BitConverter.ToString(telegram)}");
                    continue;
                }

                if (RenlanixProtocol.CheckIfUnrequestedProtocol(telegram))
                {
                    LastUnrequestedProtocolTime = DateTime.Now;
                    var unrequested = await RenlanixProtocol.CreateUnrequestedProtocol(this, telegram, LastUnrequestedProtocolTime);
                    InvokeUnrequestedProtocolReceived(unrequested);
                    InvokeMonitoringDelegate(unrequested);
                    continue;
                }

                FrameBuffer.Enqueue(telegram);
            }
        }

        #endregion

        #region Connect

        protected override Task<AppResponseConnected> ConnectDeviceAsyncNative(CancellationToken cancellationToken)
        {
            return ConnectService.ConnectDeviceAsync(this, cancellationToken, (RenlanixProtocol)ServiceProtocol);
        }

        protected override Task<AppResponseDisconnected> DisconnectDeviceAsyncNative()
        {
            return ConnectService.DisconnectDeviceAsync(this, (RenlanixProtocol)ServiceProtocol);
        }

        protected override async Task<AppResponse> WriteAsyncNative(byte[] header, byte[] applData)
        {
            return await BaseService.WriteAsync(this, header, applData, (RenlanixProtocol)ServiceProtocol);
        }

        #endregion

        #region Data objects

        public override Task<AppResponseReadDataObject> ReadDataObjectAsync(int id, DataObjectType objType)
        {
            var protocol = CreateProtocol(new AppResponseReadDataObject());
            return ExecuteService<AppResponseReadDataObject>(
                () => DataObjectService.ReadDataObjectAsync(this, id, objType, protocol),
                $"ReadDataObjectAsync({objType}, {id})", protocol);
        }

        public override Task<AppResponseReadDataObject> ReadDataObjectAsync(string dataObjectId)
        {
            return ReadDataObjectAsync(DataObjectHelper.GetDataObjectId(dataObjectId), DataObjectHelper.GetDataObjectType(dataObjectId));
        }

        public override Task<AppResponseReadDataObject> ReadDataObjectAsync(DataObject dataObject)
        {
            return ReadDataObjectAsync(dataObject.ID);
        }

        /// <summary>
        /// The loaded data definition of the connected device (same as DataDefinitionService).
        /// </summary>
        public Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataDefinitionServiceRenlanix DataDefinitionServiceRenlanix => DataDefinitionService;

        /// <summary>
        /// Reads a data object and converts its value to T. On cancellation, a failed read or a
        /// value that does not convert, defaultValue is returned; the result tells which. A data
        /// object counts as defined unless a loaded data definition lacks it.
        /// </summary>
        public async Task<(ReadResponseResult, T)> ReadDataObjectAndCheckAsync<T>(int id, DataObjectType objType, T defaultValue, CancellationToken cancellationToken = default)
        {
            if (cancellationToken.IsCancellationRequested)
                return (new ReadResponseResult(true), defaultValue);

            var defined = DataDefinitionService == null || !DataDefinitionService.IsLoaded ||
                          GetDataObject(id.ToString(), objType) != null;
            AppResponseReadDataObject response;
            try
            {
                response = await ReadDataObjectAsync(id, objType);
            }
            catch (ServiceException ex)
            {
                // A refused read is reported in the result, not thrown.
                return (new ReadResponseResult(cancellationToken.IsCancellationRequested, defined, ReadErrorOf(ex)), defaultValue);
            }
            if (cancellationToken.IsCancellationRequested)
                return (new ReadResponseResult(true, defined), defaultValue);

            if (response == null || response.Error)
            {
                var error = response?.ServiceProtocol?.Error ?? ServiceError.ReadError;
                return (new ReadResponseResult(false, defined, error == ServiceError.OK ? ServiceError.ReadError : error), defaultValue);
            }

            try
            {
                var value = (T)Convert.ChangeType(response.Value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
                return (new ReadResponseResult(false, defined, ServiceError.OK), value);
            }
            catch (Exception)
            {
                return (new ReadResponseResult(false, defined, ServiceError.ReadError), defaultValue);
            }
        }

        private static ServiceError ReadErrorOf(ServiceException ex)
        {
            var error = ex.Protocol?.Error ?? ServiceError.ReadError;
            return error == ServiceError.OK ? ServiceError.ReadError : error;
        }

        /// <summary>
        /// Reads a data object from the device and stores the value read in it. A null data object
        /// is not read (not defined).
        /// </summary>
        public async Task<ReadResponseResult> ReadDataObjectAndCheckAsync(DataObject dataObject, CancellationToken cancellationToken = default)
        {
            if (cancellationToken.IsCancellationRequested)
                return new ReadResponseResult(true);
            if (dataObject == null)
                return new ReadResponseResult(false, false);

            AppResponseReadDataObject response;
            try
            {
                response = await ReadDataObjectAsync(dataObject);
            }
            catch (ServiceException ex)
            {
                return new ReadResponseResult(cancellationToken.IsCancellationRequested, true, ReadErrorOf(ex));
            }
            if (cancellationToken.IsCancellationRequested)
                return new ReadResponseResult(true, true);
            if (response == null || response.Error)
            {
                var error = response?.ServiceProtocol?.Error ?? ServiceError.ReadError;
                return new ReadResponseResult(false, true, error == ServiceError.OK ? ServiceError.ReadError : error);
            }

            var stored = dataObject.ValueAbstract.SetValueBase(response.Value, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.Actuator);
            return new ReadResponseResult(false, true, stored ? ServiceError.OK : ServiceError.ReadError);
        }

        /// <summary>
        /// Reads a data object without an entry in the service log (cyclic reads).
        /// </summary>
        public Task<AppResponseReadDataObject> ReadDataObjectSilentAsync(string dataObjectId)
        {
            var protocol = CreateProtocol(new AppResponseReadDataObject());
            var id = DataObjectHelper.GetDataObjectId(dataObjectId);
            var objType = DataObjectHelper.GetDataObjectType(dataObjectId);
            return ExecuteService<AppResponseReadDataObject>(
                () => DataObjectService.ReadDataObjectAsync(this, id, objType, protocol),
                $"ReadDataObjectSilent({objType}, {id})", protocol);
        }

        public override Task<AppResponseWriteDataObject> WriteDataObjectAsync(int id, DataObjectType objType, string value, int userLevel = 0, string password = null)
        {
            var protocol = CreateProtocol(new AppResponseWriteDataObject());
            return ExecuteService<AppResponseWriteDataObject>(async () =>
                {
                    // A given user level is entered for the write and left again afterwards.
                    var savedLevel = UserLevel;
                    if (userLevel > 0 && userLevel != savedLevel)
                    {
                        var level = await SecurityService.WriteUserLevelAsync(this, (byte)userLevel, password, CreateProtocol(new AppResponseUserLevel()));
                        if (level.Error)
                        {
                            protocol.SetError(level.ServiceProtocol.Error, level.ErrorMessage);
                            return;
                        }
                    }

                    var response = await DataObjectService.WriteDataObjectAsync(this, id, objType, value, protocol);
                    response.SavedUserLevel = savedLevel;
                    if (userLevel > 0 && userLevel != savedLevel)
                    {
                        await SecurityService.ResetUserLevelAsync(this, CreateProtocol(new AppResponseUserLevel()));
                    }
                },
                $"WriteDataObjectAsync({objType}, {id})", protocol);
        }

        public override Task<AppResponseWriteDataObject> WriteDataObjectAsync(DataObject dataObject)
        {
            return WriteDataObjectAsync(DataObjectHelper.GetDataObjectId(dataObject.ID), dataObject.DataObjectType,
                dataObject.ValueAbstract.GetValueAsString());
        }

        /// <summary>
        /// Writes the current value of each data object in order, whether or not it changed; a
        /// failed write does not stop the later ones. Returns the responses in the same order.
        /// </summary>
        public async Task<List<AppResponseWriteDataObject>> ForceWriteDataObjectsAsync(IEnumerable<DataObject> dataObjects)
        {
            var responses = new List<AppResponseWriteDataObject>();
            foreach (var dataObject in dataObjects)
            {
                responses.Add(await WriteDataObjectAsync(dataObject));
            }

            return responses;
        }

        /// <summary>
        /// Writes the current value of the data object whether or not it changed.
        /// </summary>
        public Task<AppResponseWriteDataObject> ForceWriteDataObjectAsync(DataObject dataObject)
        {
            return WriteDataObjectAsync(dataObject);
        }

        /// <summary>
        /// Writes the value to the data object with the id and type, whether or not it differs
        /// from the value the device holds.
        /// </summary>
        public Task<AppResponseWriteDataObject> ForceWriteDataObjectAsync(int id, DataObjectType objType, string value)
        {
            return WriteDataObjectAsync(id, objType, value);
        }

        /// <summary>
        /// Reads the data objects one after the other (see DataObjectService.ReadDataObjectsAsync).
        /// </summary>
        public override Task<AppResponseReadDataObjects> ReadDataObjectsAsync(IEnumerable<DataObject> dataObjects, CancellationToken? cancellationToken = null, ProgressHandler progressHandle = null) =>
            Execute<AppResponseReadDataObjects>(p => DataObjectService.ReadDataObjectsAsync(this, dataObjects.Cast<Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix>().ToList(),
                cancellationToken ?? CancellationToken.None, progressHandle, p), "ReadDataObjectsAsync");

        /// <summary>
        /// Reads every data object of the type that the loaded data definition holds.
        /// </summary>
        public override Task<AppResponseReadDataObjects> ReadDataObjectsAsync(DataObjectType doType, CancellationToken? cancellationToken = null, ProgressHandler progressHandle = null) =>
            ReadDataObjectsAsync(DataDefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(doType), cancellationToken, progressHandle);

        /// <summary>
        /// Starts the command of a command parameter by writing ExecuteCmd to it (the counterpart
        /// of CancelCommandParameterAsync).
        /// </summary>
        public override async Task<AppResponse> WriteCommandParameterAsync(int id) =>
            await WriteDataObjectAsync(id, DataObjectType.Parameter, ((int)CommandParameterCode.ExecuteCmd).ToString(System.Globalization.CultureInfo.InvariantCulture));

        public override Task<AppResponse> WriteMonitoringAsync(int id, DataObjectType objType, bool enable) =>
            Execute<AppResponse>(p => WriteMonitoringInternAsync(id, objType, enable, p), $"WriteMonitoringAsync({objType}, {id}, {enable})");

        /// <summary>
        /// Switches the monitoring of each data object in turn, counting progress and stopping
        /// before the next one once the token is cancelled. An object whose switch fails is listed
        /// in ErrorDataObjects (the first error is the response's) and the others go on.
        /// </summary>
        public override Task<AppResponseWriteDataObjects> WriteMonitoringsAsync(IEnumerable<DataObject> dataObjects, bool enable = false, CancellationToken? cancellationToken = null, ProgressHandler progressHandle = null) =>
            Execute<AppResponseWriteDataObjects>(async p =>
                {
                    var response = (AppResponseWriteDataObjects)p.ResponseObject;
                    var list = dataObjects.Cast<Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix>().ToList();
                    response.ErrorDataObjects = new();
                    progressHandle?.SetupNumbers(list.Count);
                    foreach (var dataObject in list)
                    {
                        if (cancellationToken?.IsCancellationRequested == true)
                        {
                            response.IsCanceled = true;
                            break;
                        }

                        var single = await WriteMonitoringInternAsync(dataObject.ObjectIdNumber, dataObject.DataObjectType, enable, CreateProtocol(new AppResponse()));
                        if (single.Error)
                        {
                            response.ErrorDataObjects.Add(dataObject);
                            response.UpdateFrom(single);
                        }
                        progressHandle?.IncCurrentNumber();
                    }
                },
                $"WriteMonitoringsAsync({enable})");

        /// <summary>
        /// Switches the monitoring of a data object and keeps the subscriptions up to date.
        /// </summary>
        private async Task<AppResponse> WriteMonitoringInternAsync(int id, DataObjectType objType, bool enable, RenlanixProtocol protocol)
        {
            var response = await DataObjectService.WriteMonitoringAsync(this, id, objType, enable, protocol);
            if (!response.Error)
            {
                var identifier = DataObjectHelper.GetIdentifier(objType, id);
                if (enable)
                {
                    DataObjectAboManager.Add(identifier);
                }
                else
                {
                    DataObjectAboManager.Remove(identifier);
                }
            }
            return response;
        }

        public override Task<AppResponse> WriteMonitoringAsync(string dataObjectId, bool enable)
        {
            return WriteMonitoringAsync(DataObjectHelper.GetDataObjectId(dataObjectId), DataObjectHelper.GetDataObjectType(dataObjectId), enable);
        }

        public override Task<AppResponseReadDeviceValues> ReadDeviceValuesAsync()
        {
            var protocol = CreateProtocol(new AppResponseReadDeviceValues());
            return ExecuteService<AppResponseReadDeviceValues>(
                () => DataObjectService.ReadDeviceValuesAsync(this, protocol), "ReadDeviceValuesAsync", protocol);
        }

        #endregion

        #region Data object read, write and monitoring of the data definition's objects

        private static CommunicationError ErrorOf(AppResponse response) =>
            response.Error ? response.ServiceProtocol.Error.MapToCommunicationError() : CommunicationError.Success;

        /// <summary>
        /// Reads a data object: the value bytes the device sent, with their status and result.
        /// </summary>
        public async Task<ReadValueResult> ReadValueAsync(string id, CancellationToken cancellationToken = default)
        {
            var response = await ReadDataObjectAsync(id);
            var protocol = (RenlanixProtocol)response.ServiceProtocol;
            return new ReadValueResultByteArray(response.Error ? null : DataObjectService.GetValueBytes(protocol), ErrorOf(response), protocol.ResponseStatus, protocol.ResponseResult);
        }

        /// <summary>
        /// Writes the value's text, converted with the data object's type; the bytes and the token
        /// are not used.
        /// </summary>
        public async Task<CommunicationError> WriteValueAsync(string id, string valueString, byte[] valueBytes, CancellationToken cancellationToken = default) =>
            ErrorOf(await WriteDataObjectAsync(DataObjectHelper.GetDataObjectId(id), DataObjectHelper.GetDataObjectType(id), valueString));

        public async Task<CommunicationError> WriteCommandParameterAsync(string id) =>
            ErrorOf(await WriteCommandParameterAsync(DataObjectHelper.GetDataObjectId(id)));

        private readonly SemaphoreSlim _monitoringLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// The callers of each monitored data object and the delegate of its first caller, which
        /// gets the value bytes and status of each monitoring telegram. Only the first caller
        /// switches the device's monitoring on and only the last one switches it off.
        /// </summary>
        private readonly Dictionary<string, List<object>> _monitoringCallers = new Dictionary<string, List<object>>();
        private readonly Dictionary<string, Action<byte[], byte?>> _monitoredDelegates = new Dictionary<string, Action<byte[], byte?>>();

        public async Task<CommunicationError> StartMonitoringAsync(string id, Action<byte[], byte?> valueOrStatusChangedDelegate, object caller)
        {
            await _monitoringLock.WaitAsync();
            try
            {
                if (!_monitoringCallers.TryGetValue(id, out var callers))
                {
                    _monitoringCallers.Add(id, callers = new List<object>());
                }

                if (callers.Contains(caller))
                {
                    return CommunicationError.DataObjectAlreadyMonitored;
                }

                callers.Add(caller);
                if (callers.Count > 1)
                {
                    return CommunicationError.DataObjectAlreadyMonitored;
                }

                // Registered before the request, so a telegram right after it is not lost.
                _monitoredDelegates[id] = valueOrStatusChangedDelegate;
                var error = ErrorOf(await WriteMonitoringAsync(id, true));
                if (error != CommunicationError.Success)
                {
                    callers.Remove(caller);
                    _monitoredDelegates.Remove(id);
                }

                return error;
            }
            finally
            {
                _monitoringLock.Release();
            }
        }

        /// <summary>
        /// While other callers watch the data object its monitoring stays on
        /// (DataObjectOnlyPartlyMonitored); the last caller switches it off, whose result is not
        /// reported.
        /// </summary>
        public async Task<CommunicationError> StopMonitoringAsync(string id, object caller)
        {
            await _monitoringLock.WaitAsync();
            try
            {
                if (!_monitoringCallers.TryGetValue(id, out var callers))
                {
                    return CommunicationError.Success;
                }

                callers.Remove(caller);
                if (callers.Count > 0)
                {
                    return CommunicationError.DataObjectOnlyPartlyMonitored;
                }

                await WriteMonitoringAsync(id, false);
                _monitoredDelegates.Remove(id);
                return CommunicationError.Success;
            }
            finally
            {
                _monitoringLock.Release();
            }
        }

        private void InvokeMonitoringDelegate(RenlanixProtocol protocol)
        {
            if (protocol.DataObject != null && !protocol.HasError && _monitoredDelegates.TryGetValue(protocol.DataObject.ID, out var valueOrStatusChanged))
            {
                valueOrStatusChanged(DataObjectService.GetValueBytes(protocol), protocol.ResponseStatus);
            }
        }

        #endregion

        #region Simulation

        /// <summary>
        /// Switching one object's simulation off is offered from protocol version 201.
        /// </summary>
        public override bool IsLocalSimulationOffSupported => ProtocolVersionNumber >= 201;

        public override Task<AppResponseSimulation> WriteGlobalSimulationAsync(DataObjectType objType, bool switchOn) =>
            Execute<AppResponseSimulation>(p => DataObjectService.WriteGlobalSimulationAsync(this, objType, switchOn, p), $"WriteGlobalSimulationAsync({objType}, {switchOn})");

        /// <summary>
        /// Switches the simulation of parameters, process data and channels; each type is switched
        /// even when another fails (the first error is the response's).
        /// </summary>
        public override Task<AppResponseSimulation> WriteGlobalSimulationAsync(bool switchOn) =>
            Execute<AppResponseSimulation>(async p =>
                {
                    foreach (var objType in new[] { DataObjectType.Parameter, DataObjectType.ProcessData, DataObjectType.Channel })
                    {
                        p.ResponseObject.UpdateFrom(await DataObjectService.WriteGlobalSimulationAsync(this, objType, switchOn, CreateProtocol(new AppResponseSimulation())));
                    }
                },
                $"WriteGlobalSimulationAsync({switchOn})");

        public override Task<AppResponseSimulation> WriteLocalSimulationAsync(int id, DataObjectType objType, bool enable) =>
            Execute<AppResponseSimulation>(p => DataObjectService.WriteLocalSimulationAsync(this, id, objType, enable, p), $"WriteLocalSimulationAsync({objType}, {id}, {enable})");

        /// <summary>
        /// Writes the value a simulated data object shows; without a status it shows as good
        /// (0x80).
        /// </summary>
        public override Task<AppResponseSimulation> WriteLocalSimulationAsync(int id, DataObjectType objType, string value = null, byte? status = default) =>
            Execute<AppResponseSimulation>(p => DataObjectService.WriteSimulatedValueAsync(this, id, objType, value, status ?? 0x80, p), $"WriteLocalSimulationAsync({objType}, {id}, {value})");

        #endregion

        #region User level

        public override Task<AppResponseUserLevel> ReadUserLevelAsync()
        {
            var protocol = CreateProtocol(new AppResponseUserLevel());
            return ExecuteService<AppResponseUserLevel>(
                () => SecurityService.ReadUserLevelAsync(this, protocol), "ReadUserLevelAsync", protocol);
        }

        public override Task<AppResponseUserLevel> WriteUserLevelAsync(byte userLevel, string password)
        {
            var protocol = CreateProtocol(new AppResponseUserLevel());
            return ExecuteService<AppResponseUserLevel>(
                () => SecurityService.WriteUserLevelAsync(this, userLevel, password, protocol), $"WriteUserLevelAsync({userLevel})", protocol);
        }

        public override Task<AppResponseUserLevel> WriteLowestUserLevelAsync()
        {
            var protocol = CreateProtocol(new AppResponseUserLevel());
            return ExecuteService<AppResponseUserLevel>(
                () => SecurityService.ResetUserLevelAsync(this, protocol), "WriteLowestUserLevelAsync", protocol);
        }

        public override Task<AppResponseUserLevel> WriteUserLevelPasswordAsync(byte userLevel, string currentActivePassword, string newPassword)
        {
            var protocol = CreateProtocol(new AppResponseUserLevel());
            return ExecuteService<AppResponseUserLevel>(
                () => SecurityService.WriteUserLevelPasswordAsync(this, userLevel, currentActivePassword, newPassword, protocol),
                $"WriteUserLevelPasswordAsync({userLevel})", protocol);
        }

        public override Task<AppResponse> WriteUserLevelValidationAsync(uint validationCode, byte userLevel) =>
            Execute<AppResponse>(p => SecurityService.WriteUserLevelValidationAsync(this, validationCode, userLevel, p), $"WriteUserLevelValidationAsync({userLevel})");

        /// <summary>
        /// Sends the unlock code of a parameter, with the value to write (converted with the
        /// parameter's data type) when one is given.
        /// </summary>
        public override Task<AppResponse> WriteParameterValidationAsync(uint validationCode, uint id, string value = null) =>
            Execute<AppResponse>(p =>
                {
                    var valueBytes = value == null ? null : DataObjectService.ConvertValue(this, p, DataObjectHelper.GetIdentifier(DataObjectType.Parameter, (int)id), value);
                    return p.HasError ? Task.CompletedTask : SecurityService.WriteParameterValidationAsync(this, validationCode, id, valueBytes, false, p);
                },
                $"WriteParameterValidationAsync({id})");

        public override Task<AppResponse> WriteFunctionValidationAsync(uint validationCode, uint id) =>
            Execute<AppResponse>(p => SecurityService.WriteParameterValidationAsync(this, validationCode, id, null, true, p), $"WriteFunctionValidationAsync({id})");

        #endregion

        #region Move, clock, device functions

        private Task<T> Execute<T>(Func<RenlanixProtocol, Task> function, string description) where T : AppResponse, new()
        {
            var protocol = CreateProtocol(new T());
            return ExecuteService<T>(() => function(protocol), description, protocol);
        }

        public override Task<AppResponseMoveCommand> WriteMoveRequestAsync() =>
            Execute<AppResponseMoveCommand>(p => MoveCommandService.WriteMoveRequestAsync(this, p), "WriteMoveRequestAsync");

        public override Task<AppResponseMoveCommand> WriteMoveReleaseAsync() =>
            Execute<AppResponseMoveCommand>(p => MoveCommandService.WriteMoveReleaseAsync(this, p), "WriteMoveReleaseAsync");

        public override Task<AppResponseMoveCommand> WriteMoveOpenAsync() =>
            Execute<AppResponseMoveCommand>(p => MoveCommandService.WriteMoveOpenAsync(this, p), "WriteMoveOpenAsync");

        public override Task<AppResponseMoveCommand> WriteMoveCloseAsync() =>
            Execute<AppResponseMoveCommand>(p => MoveCommandService.WriteMoveCloseAsync(this, p), "WriteMoveCloseAsync");

        public override Task<AppResponseMoveCommand> WriteMoveStopAsync() =>
            Execute<AppResponseMoveCommand>(p => MoveCommandService.WriteMoveStopAsync(this, p), "WriteMoveStopAsync");

        public override Task<AppResponseMoveCommand> WriteMoveResetAsync() =>
            Execute<AppResponseMoveCommand>(p => MoveCommandService.WriteMoveResetAsync(this, p), "WriteMoveResetAsync");

        public override Task<AppResponseReadRtc> ReadRealTimeClockAsync() =>
            Execute<AppResponseReadRtc>(p => SpecialService.ReadRealTimeClockAsync(this, p), "ReadRealTimeClockAsync");

        public override Task<AppResponse> WriteRealTimeClockAsync(DateTime rtcValue) =>
            Execute<AppResponse>(p => SpecialService.WriteRealTimeClockAsync(this, rtcValue, p), "WriteRealTimeClockAsync");

        public override Task<AppResponse> WriteFunctionBlockResetAsync(uint fbId) =>
            Execute<AppResponse>(p => SpecialService.WriteFunctionBlockResetAsync(this, fbId, p), $"WriteFunctionBlockResetAsync({fbId})");

        public override Task<AppResponse> WriteConnectionMonitoringAsync(bool enable) =>
            Execute<AppResponse>(p => SpecialService.WriteConnectionMonitoringAsync(this, enable, p), $"WriteConnectionMonitoringAsync({enable})");

        public override Task<AppResponse> WriteCopyDownloadAsync() =>
            Execute<AppResponse>(p => SpecialService.WriteCopyDownloadAsync(this, p), "WriteCopyDownloadAsync");

        public override Task<AppResponse> WriteResetAsync() =>
            Execute<AppResponse>(p => SpecialService.WriteResetAsync(this, p), "WriteResetAsync");

        #endregion

        #region Files

        public override Task<AppResponseGetFolderListining> DirOrFileExistAsync(string path) =>
            Execute<AppResponseGetFolderListining>(p => FileService.DirOrFileExistAsync(this, path, p), $"DirOrFileExistAsync({path})");

        public override Task<AppResponseGetFolderListining> ReadDirectoryInfoAsync(string dirPath = "", bool recursiveInfo = false) =>
            Execute<AppResponseGetFolderListining>(p => FileService.ReadDirectoryInfoAsync(this, dirPath, recursiveInfo, p), $"ReadDirectoryInfoAsync({dirPath})");

        public override Task<AppResponseReadFileCrc> ReadFileCrcAsync(string path) =>
            Execute<AppResponseReadFileCrc>(p => FileService.ReadFileCrcAsync(this, path, p), $"ReadFileCrcAsync({path})");

        public override Task<AppResponseDeleteFile> WriteDeleteFileAsync(string filePath) =>
            Execute<AppResponseDeleteFile>(p => FileService.WriteDeleteFileAsync(this, filePath, p), $"WriteDeleteFileAsync({filePath})");

        public override Task<AppResponseDeleteDirectory> WriteDeleteDirectoryAsync(string dirPath) =>
            Execute<AppResponseDeleteDirectory>(p => FileService.WriteDeleteDirectoryAsync(this, dirPath, p), $"WriteDeleteDirectoryAsync({dirPath})");

        public override Task<AppResponseReadFile> ReadFileAsync(string path, CancellationToken cancellationToken, int fileSize = -1) =>
            Execute<AppResponseReadFile>(p => FileService.ReadFileAsync(this, path, cancellationToken, null, p), $"ReadFileAsync({path})");

        /// <summary>
        /// Reads the event log file of the device (brought up to date first where the device offers
        /// that); without a token the read cannot be cancelled.
        /// </summary>
        public Task<AppResponseReadFile> ReadEventLogFileAsync(CancellationToken? cancellationToken = null, ProgressHandler progressHandler = null) =>
            Execute<AppResponseReadFile>(p => FileService.ReadEventLogFileAsync(this, cancellationToken ?? CancellationToken.None, progressHandler, p), "ReadEventLogFileAsync");

        /// <summary>
        /// Reads the chart files of the device, by file name.
        /// </summary>
        public Task<AppResponseReadFiles> ReadChartFilesAsync(CancellationToken? cancellationToken = null, ProgressHandler progressHandler = null) =>
            Execute<AppResponseReadFiles>(p => FileService.ReadChartFilesAsync(this, cancellationToken ?? CancellationToken.None, progressHandler, p), "ReadChartFilesAsync");

        /// <summary>
        /// Creates the directory (and any missing parent) on the device with the given attributes
        /// and change date; the device keeps it hidden.
        /// </summary>
        public Task<AppResponseCreateDirectory> WriteCreateDirectoryAsync(string dirPath, System.IO.FileAttributes winAttributes, DateTime winLastModified) =>
            Execute<AppResponseCreateDirectory>(p => FileService.WriteCreateDirectoryAsync(this, dirPath, winAttributes, winLastModified, p), $"WriteCreateDirectoryAsync({dirPath})");

        public override Task<AppResponseCreateDirectory> WriteCreateDirectoryAsync(string dirPath) =>
            WriteCreateDirectoryAsync(dirPath, System.IO.FileAttributes.Directory, DateTime.Now);

        public override Task<AppResponseWriteFile> WriteFileAsync(byte[] dataToWrite, string filePath, CancellationToken cancellationToken) =>
            WriteFileAsync(dataToWrite, filePath, true, cancellationToken);

        /// <summary>
        /// Writes the file to the device as a normal file changed now; with createPath its missing
        /// folder is created first. The token stops the transfer.
        /// </summary>
        public override Task<AppResponseWriteFile> WriteFileAsync(byte[] dataToWrite, string filePath, bool createPath, CancellationToken cancellationToken) =>
            Execute<AppResponseWriteFile>(p => FileService.WriteFileAsync(this, new Alrinia.Client.Modules.Utils.Common.Logic.Files.DeviceFileInfo(filePath, dataToWrite, System.IO.FileAttributes.Normal, DateTime.Now), createPath, cancellationToken, p), $"WriteFileAsync({filePath})");

        /// <summary>
        /// Writes the file to the device with the given attributes and change date, creating its
        /// folder first when it is missing; the token stops the transfer.
        /// </summary>
        public Task<AppResponseWriteFile> WriteFileAsync(byte[] dataToWrite, string filePath, System.IO.FileAttributes winAttributes, DateTime winLastModified, CancellationToken cancellationToken) =>
            Execute<AppResponseWriteFile>(p => FileService.WriteFileAsync(this, new Alrinia.Client.Modules.Utils.Common.Logic.Files.DeviceFileInfo(filePath, dataToWrite, winAttributes, winLastModified), true, cancellationToken, p), $"WriteFileAsync({filePath})");

        #endregion

        public override void Dispose()
        {
            _ftpService?.Dispose();
            _ftpService = null;
            base.Dispose();
        }
    }
}
