/*
 * Builds, parses and checks the byte telegrams exchanged with a device: a five-byte header, two
 * service id bytes, an optional payload and a trailing CRC. A static table maps each ServiceIdent
 * to a ServiceIdContext, which tells the decoder where the result, status, object id and values
 * sit in a response. Requests are assembled by Init or CreateAlriniaTelegramm. Responses go
 * through UpdateServiceFunction, then UpdateResultByResponse and UpdateDataObjectByResponse in an
 * order that depends on the protocol version, then UpdateResponseValueByDataObject. Devices
 * reporting protocol version 200 or above carry a protobuf payload; older ones carry raw bytes
 * read at fixed indices.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Logger;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;
using Alrinia.Common.Service.Renlanix.Protocol.Protobuf;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Common.Service.Renlanix.Protocol
{
    /// <summary>
    /// RequestData, ResponseData, Error, IoService, DataObject and the other per-telegram state
    /// used below come from ServiceProtocol. This class adds the framing, the service lookup and
    /// the decoding on top of that state.
    /// </summary>
    public class RenlanixProtocol : ServiceProtocol, IRenlanixProtocol
    {
        /// <summary>
        /// Marker values passed to ReqVal in place of a DataType. UpdateResultByResponse recognises
        /// a DTypeAny entry by its Unknown type and this special type. It then resolves the entry
        /// to the data object's own type and takes the length from the rest of the response. No
        /// other marker is read in this class.
        /// </summary>
        public static int DTypeAny = 99;
        public static int DTypeDataDef = 98;
        public static int DTypeDoVersion = 97;
        public static int DTypeDoCount = 96;
        public static int DTypeProtocolVer = 95;

        /// <summary>
        /// One entry per service this class can decode. AlriniaServiceId maps any id missing here
        /// to None, so a new service needs an entry before its responses are checked. ReqVal
        /// entries made with DTypeAny are resolved at run time to the data object's type, with the
        /// length taken from the rest of the response.
        /// </summary>
        public static Dictionary<ServiceIdent, ServiceIdContext> ServiceIdContexts = new()
        {
            {ServiceIdent.ReadParameter,        new ServiceIdContext(ServiceIdent.ReadParameter,        13,    0,  0,  128, DataObjectType.Parameter,    9, new ReqVal[] { new ReqVal(DTypeAny,14) } ) },
            {ServiceIdent.ReadProcData,          new ServiceIdContext(ServiceIdent.ReadProcData,          13,  170, 14,  128, DataObjectType.ProcessValue, 9, new ReqVal[] { new ReqVal(DTypeAny,15) } ) },
            {ServiceIdent.ReadChannel,          new ServiceIdContext(ServiceIdent.ReadChannel,          13,  170, 14,  128, DataObjectType.Channel,      9, new ReqVal[] { new ReqVal(DTypeAny,15) } ) },
            {ServiceIdent.WriteParameter,       new ServiceIdContext(ServiceIdent.WriteParameter,       13,    0,  0,    0, DataObjectType.Parameter,    9, new ReqVal[] { } ) },
            {ServiceIdent.ReadParameterHeader,  new ServiceIdContext(ServiceIdent.ReadParameterHeader,   7,    0,  0,  128, DataObjectType.Parameter,    0, new ReqVal[] { new ReqVal(DataType.UInt16,9), new ReqVal(DataType.UInt16,11), new ReqVal(DataType.UInt16,13), new ReqVal(DataType.UInt16,15) } ) },
            {ServiceIdent.ReadProcDataHeader,    new ServiceIdContext(ServiceIdent.ReadProcDataHeader,    7,    0,  0,  128, DataObjectType.ProcessValue, 0, new ReqVal[] { new ReqVal(DataType.UInt16,9), new ReqVal(DataType.UInt16,11), new ReqVal(DataType.UInt16,13) } ) },
            {ServiceIdent.ReadChannelHeader,    new ServiceIdContext(ServiceIdent.ReadChannelHeader,    7,    0,  0,  128, DataObjectType.Channel,      0, new ReqVal[] { new ReqVal(DataType.UInt16,9), new ReqVal(DataType.UInt16,11), new ReqVal(DataType.UInt16,13) } ) },
            {ServiceIdent.ReadParameterDef,     new ServiceIdContext(ServiceIdent.ReadParameterDef,     11,    0,  0,  128, DataObjectType.Parameter,    7, new ReqVal[] { new ReqVal(DTypeAny,13) } ) },
            {ServiceIdent.SimulationOnParameters, new ServiceIdContext(ServiceIdent.SimulationOnParameters, 7, 170, 0, 128, DataObjectType.Parameter,    0, new ReqVal[] { } ) },
            {ServiceIdent.SimulationOnProcDatas, new ServiceIdContext(ServiceIdent.SimulationOnProcDatas, 7, 170, 0,  128, DataObjectType.ProcessValue, 0, new ReqVal[] { } ) },
            {ServiceIdent.SimulationOnChannels, new ServiceIdContext(ServiceIdent.SimulationOnChannels, 7, 170, 0,  128, DataObjectType.Channel,      0, new ReqVal[] { } ) },
            {ServiceIdent.SimulationOffParameters, new ServiceIdContext(ServiceIdent.SimulationOffParameters, 7, 170, 0, 128, DataObjectType.Parameter,    0, new ReqVal[] { } ) },
            {ServiceIdent.SimulationOffProcDatas, new ServiceIdContext(ServiceIdent.SimulationOffProcDatas, 7, 170, 0,  128, DataObjectType.ProcessValue, 0, new ReqVal[] { } ) },
            {ServiceIdent.SimulationOffChannels, new ServiceIdContext(ServiceIdent.SimulationOffChannels, 7, 170, 0,  128, DataObjectType.Channel,      0, new ReqVal[] { } ) },
            {ServiceIdent.PreSimulateParameter, new ServiceIdContext(ServiceIdent.PreSimulateParameter, 11, 170, 0, 128, DataObjectType.Parameter,    7, new ReqVal[] { } ) },
            {ServiceIdent.PreSimulateProcData,   new ServiceIdContext(ServiceIdent.PreSimulateProcData,   11, 170, 0, 128, DataObjectType.ProcessValue, 7, new ReqVal[] { } ) },
            {ServiceIdent.PreSimulateChannel,   new ServiceIdContext(ServiceIdent.PreSimulateChannel,   11, 170, 0, 128, DataObjectType.Channel,      7, new ReqVal[] { } ) },
            {ServiceIdent.WriteSimulatedParameter, new ServiceIdContext(ServiceIdent.WriteSimulatedParameter, 11, 170, 0, 128, DataObjectType.Parameter,    7, new ReqVal[] { } ) },
            {ServiceIdent.WriteSimulatedProcData, new ServiceIdContext(ServiceIdent.WriteSimulatedProcData, 11, 170, 0, 128, DataObjectType.ProcessValue, 7, new ReqVal[] { } ) },
            {ServiceIdent.WriteSimulatedChannel, new ServiceIdContext(ServiceIdent.WriteSimulatedChannel, 11, 170, 0, 128, DataObjectType.Channel,      7, new ReqVal[] { } ) },
            {ServiceIdent.MonitorOnParameter,   new ServiceIdContext(ServiceIdent.MonitorOnParameter,   11, 170, 0, 128, DataObjectType.Parameter,    7, new ReqVal[] { } ) },
            {ServiceIdent.MonitorOnProcData,     new ServiceIdContext(ServiceIdent.MonitorOnProcData,     11, 170, 0, 128, DataObjectType.ProcessValue, 7, new ReqVal[] { } ) },
            {ServiceIdent.MonitorOnChannel,     new ServiceIdContext(ServiceIdent.MonitorOnChannel,     11, 170, 0, 128, DataObjectType.Channel,      7, new ReqVal[] { } ) },
            {ServiceIdent.MonitorOffParameter,  new ServiceIdContext(ServiceIdent.MonitorOffParameter,  11, 170, 0, 128, DataObjectType.Parameter,    7, new ReqVal[] { } ) },
            {ServiceIdent.MonitorOffProcData,    new ServiceIdContext(ServiceIdent.MonitorOffProcData,    11, 170, 0, 128, DataObjectType.ProcessValue, 7, new ReqVal[] { } ) },
            {ServiceIdent.MonitorOffChannel,    new ServiceIdContext(ServiceIdent.MonitorOffChannel,    11, 170, 0, 128, DataObjectType.Channel,      7, new ReqVal[] { } ) },
            {ServiceIdent.UpdateMonitoredParameter, new ServiceIdContext(ServiceIdent.UpdateMonitoredParameter, 0, 0, -3, 128, DataObjectType.Parameter,    7, new ReqVal[] { new ReqVal(DTypeAny,11) } ) },
            {ServiceIdent.UpdateMonitoredProcData, new ServiceIdContext(ServiceIdent.UpdateMonitoredProcData, 0, 0, -3, 128, DataObjectType.ProcessValue, 7, new ReqVal[] { new ReqVal(DTypeAny,11) } ) },
            {ServiceIdent.UpdateMonitoredChannel, new ServiceIdContext(ServiceIdent.UpdateMonitoredChannel, 0, 0, -3, 128, DataObjectType.Channel,      7, new ReqVal[] { new ReqVal(DTypeAny,11) } ) },
            { ServiceIdent.ReadDataObjectPrm, new ServiceIdContext(ServiceIdent.ReadDataObjectPrm, 7, 170, 0, 128, DataObjectType.Parameter, 8, new ReqVal[] { new ReqVal( DTypeAny, 11 ) } ) },
            { ServiceIdent.ReadDataObjectPzd, new ServiceIdContext(ServiceIdent.ReadDataObjectPzd, 7, 170, 10, 128, DataObjectType.ProcessValue, 8, new ReqVal[] { new ReqVal( DTypeAny, 11 ) } ) },
            { ServiceIdent.ReadDataObjectChn, new ServiceIdContext(ServiceIdent.ReadDataObjectChn, 7, 170, 10, 128, DataObjectType.Channel, 8, new ReqVal[] { new ReqVal( DTypeAny, 11 ) } ) },
            { ServiceIdent.WriteDataObjectPrm, new ServiceIdContext(ServiceIdent.WriteDataObjectPrm, 7, 170, 0, 128, DataObjectType.Parameter, 8, new ReqVal[] { } ) },
            { ServiceIdent.ReadDataObjectHeaderPrm, new ServiceIdContext(ServiceIdent.ReadDataObjectHeaderPrm, 7, 0, 0, 128, DataObjectType.Parameter, 0, new ReqVal[] { new ReqVal( DTypeDoVersion, 0 ), new ReqVal( DTypeDoCount, 0 ) } ) },
            { ServiceIdent.ReadDataObjectDefPrm, new ServiceIdContext(ServiceIdent.ReadDataObjectDefPrm, 7, 170, 0, 128, DataObjectType.Parameter, 8, new ReqVal[] { new ReqVal( DTypeAny, 10 ) } ) },
            { ServiceIdent.SimulationOnDataObjectPrms, new ServiceIdContext(ServiceIdent.SimulationOnDataObjectPrms, 7, 170, 0, 128, DataObjectType.Parameter, 0, new ReqVal[] { } ) },
            { ServiceIdent.SimulationOnDataObjectPzds, new ServiceIdContext(ServiceIdent.SimulationOnDataObjectPzds, 7, 170, 0, 128, DataObjectType.ProcessValue, 0, new ReqVal[] { } ) },
            { ServiceIdent.SimulationOnDataObjectChns, new ServiceIdContext(ServiceIdent.SimulationOnDataObjectChns, 7, 170, 0, 128, DataObjectType.Channel, 0, new ReqVal[] { } ) },
            { ServiceIdent.SimulationOffDataObjectPrms, new ServiceIdContext(ServiceIdent.SimulationOffDataObjectPrms, 7, 170, 0, 128, DataObjectType.Parameter, 0, new ReqVal[] { } ) },
            { ServiceIdent.SimulationOffDataObjectPzds, new ServiceIdContext(ServiceIdent.SimulationOffDataObjectPzds, 7, 170, 0, 128, DataObjectType.ProcessValue, 0, new ReqVal[] { } ) },
            { ServiceIdent.SimulationOffDataObjectChns, new ServiceIdContext(ServiceIdent.SimulationOffDataObjectChns, 7, 170, 0, 128, DataObjectType.Channel, 0, new ReqVal[] { } ) },
            { ServiceIdent.PreSimulateDataObjectPrm, new ServiceIdContext(ServiceIdent.PreSimulateDataObjectPrm, 7, 170, 0, 128, DataObjectType.Parameter, 8, new ReqVal[] { } ) },
            { ServiceIdent.PreSimulateDataObjectPzd, new ServiceIdContext(ServiceIdent.PreSimulateDataObjectPzd, 7, 170, 0, 128, DataObjectType.ProcessValue, 8, new ReqVal[] { } ) },
            { ServiceIdent.PreSimulateDataObjectChn, new ServiceIdContext(ServiceIdent.PreSimulateDataObjectChn, 7, 170, 0, 128, DataObjectType.Channel, 8, new ReqVal[] { } ) },
            { ServiceIdent.PreSimulateOffDataObjectPrm, new ServiceIdContext(ServiceIdent.PreSimulateOffDataObjectPrm, 7, 170, 0, 128, DataObjectType.Parameter, 8, new ReqVal[] { } ) },
            { ServiceIdent.PreSimulateOffDataObjectPzd, new ServiceIdContext(ServiceIdent.PreSimulateOffDataObjectPzd, 7, 170, 0, 128, DataObjectType.ProcessValue, 8, new ReqVal[] { } ) },
            { ServiceIdent.PreSimulateOffDataObjectChn, new ServiceIdContext(ServiceIdent.PreSimulateOffDataObjectChn, 7, 170, 0, 128, DataObjectType.Channel, 8, new ReqVal[] { } ) },
            { ServiceIdent.WriteSimulatedDataObjectPrm, new ServiceIdContext(ServiceIdent.WriteSimulatedDataObjectPrm, 7, 170, 0, 128, DataObjectType.Parameter, 8, new ReqVal[] { } ) },
            { ServiceIdent.WriteSimulatedDataObjectPzd, new ServiceIdContext(ServiceIdent.WriteSimulatedDataObjectPzd, 7, 170, 0, 128, DataObjectType.ProcessValue, 8, new ReqVal[] { } ) },
            { ServiceIdent.WriteSimulatedDataObjectChn, new ServiceIdContext(ServiceIdent.WriteSimulatedDataObjectChn, 7, 170, 0, 128, DataObjectType.Channel, 8, new ReqVal[] { } ) },
            { ServiceIdent.MonitorOnDataObjectPrm, new ServiceIdContext(ServiceIdent.MonitorOnDataObjectPrm, 7, 170, 0, 128, DataObjectType.Parameter, 8, new ReqVal[] { } ) },
            { ServiceIdent.MonitorOnDataObjectPzd, new ServiceIdContext(ServiceIdent.MonitorOnDataObjectPzd, 7, 170, 0, 128, DataObjectType.ProcessValue, 8, new ReqVal[] { } ) },
            { ServiceIdent.MonitorOnDataObjectChn, new ServiceIdContext(ServiceIdent.MonitorOnDataObjectChn, 7, 170, 0, 128, DataObjectType.Channel, 8, new ReqVal[] { } ) },
            { ServiceIdent.MonitorOffDataObjectPrm, new ServiceIdContext(ServiceIdent.MonitorOffDataObjectPrm, 7, 170, 0, 128, DataObjectType.Parameter, 8, new ReqVal[] { } ) },
            { ServiceIdent.UpdateMonitoredDataObjectPrm, new ServiceIdContext(ServiceIdent.UpdateMonitoredDataObjectPrm, 0, 0, 9, 128, DataObjectType.Parameter, 7, new ReqVal[] { new ReqVal( DTypeAny, 10 ) } ) },
            { ServiceIdent.UpdateMonitoredDataObjectPzd, new ServiceIdContext(ServiceIdent.UpdateMonitoredDataObjectPzd, 0, 0, 9, 128, DataObjectType.ProcessValue, 7, new ReqVal[] { new ReqVal( DTypeAny, 10 ) } ) },
            { ServiceIdent.UpdateMonitoredDataObjectChn, new ServiceIdContext(ServiceIdent.UpdateMonitoredDataObjectChn, 0, 0, 9, 128, DataObjectType.Channel, 7, new ReqVal[] { new ReqVal( DTypeAny, 10 ) } ) },
            { ServiceIdent.ReadUserLevel, new ServiceIdContext(ServiceIdent.ReadUserLevel, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8,7) } ) },
            { ServiceIdent.WriteUserLevel, new ServiceIdContext(ServiceIdent.WriteUserLevel, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8,7) } ) },
            { ServiceIdent.ResetUserLevel, new ServiceIdContext(ServiceIdent.ResetUserLevel, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8,7) } ) },
            { ServiceIdent.MoveRequest, new ServiceIdContext(ServiceIdent.MoveRequest, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8,7) } ) },
            { ServiceIdent.MoveGetStatus, new ServiceIdContext(ServiceIdent.MoveGetStatus, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8,7) } ) },
            { ServiceIdent.MoveRelease, new ServiceIdContext(ServiceIdent.MoveRelease, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8,7) } ) },
            { ServiceIdent.MoveOpen, new ServiceIdContext(ServiceIdent.MoveOpen, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8,7) } ) },
            { ServiceIdent.MoveClose, new ServiceIdContext(ServiceIdent.MoveClose, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8,7) } ) },
            { ServiceIdent.MoveStop, new ServiceIdContext(ServiceIdent.MoveStop, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8,7) } ) },
            { ServiceIdent.MoveReset, new ServiceIdContext(ServiceIdent.MoveReset, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8,7) } ) },
            { ServiceIdent.WriteSrvRtc, new ServiceIdContext(ServiceIdent.WriteSrvRtc, 7, 170, 0, 128, new ReqVal[] { }) },
            { ServiceIdent.ReadSrvRtc, new ServiceIdContext(ServiceIdent.ReadSrvRtc, 0, 0, 0, 128, new ReqVal[] {
                new ReqVal(DataType.Int8, 7), new ReqVal(DataType.Int8, 8), new ReqVal(DataType.Int8, 9), new ReqVal(DataType.Int8, 10), new ReqVal(DataType.Int8, 11), new ReqVal(DataType.Int8, 12), new ReqVal(DataType.UInt16, 13) }) },
            { ServiceIdent.WriteFunctionBlockReset, new ServiceIdContext(ServiceIdent.WriteFunctionBlockReset, 7, 170, 0, 128, new ReqVal[] { }) },
            { ServiceIdent.WriteSrvCopyDownload, new ServiceIdContext(ServiceIdent.WriteSrvCopyDownload, 8, 170, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8, 7) }) },
            { ServiceIdent.SaveLogFile, new ServiceIdContext(ServiceIdent.SaveLogFile, 7, 170, 0, 128, new ReqVal[] { }) },
            { ServiceIdent.ChkCan, new ServiceIdContext(ServiceIdent.ChkCan, 0, 0, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8, 7) }) },
            { ServiceIdent.ChkBus1, new ServiceIdContext(ServiceIdent.ChkBus1, 0, 0, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8, 7) }) },
            { ServiceIdent.ChkBus2, new ServiceIdContext(ServiceIdent.ChkBus2, 0, 0, 0, 128, new ReqVal[] { new ReqVal(DataType.Int8, 7) }) },

            { ServiceIdent.ChangeUserLevelPw, new ServiceIdContext(ServiceIdent.ChangeUserLevelPw, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.WriteObexFtp, new ServiceIdContext(ServiceIdent.WriteObexFtp, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.WriteFileHeader, new ServiceIdContext(ServiceIdent.WriteFileHeader, -1, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.WriteFileData, new ServiceIdContext(ServiceIdent.WriteFileData, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.ReadFileHeader, new ServiceIdContext(ServiceIdent.ReadFileHeader, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.ReadFileData, new ServiceIdContext(ServiceIdent.ReadFileData, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.WriteFileAbort, new ServiceIdContext(ServiceIdent.WriteFileAbort, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.WriteBlockAbort, new ServiceIdContext(ServiceIdent.WriteBlockAbort, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.WriteKeepAliveStart, new ServiceIdContext(ServiceIdent.WriteKeepAliveStart, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.WriteKeepAliveStop, new ServiceIdContext(ServiceIdent.WriteKeepAliveStop, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.ReadPending, new ServiceIdContext(ServiceIdent.ReadPending, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.WriteDummy, new ServiceIdContext(ServiceIdent.WriteDummy, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.ReadFileCrc, new ServiceIdContext(ServiceIdent.ReadFileCrc, 0, 0, 0, 0, new ReqVal[] { } ) },
            { ServiceIdent.ReadProtocolVersion, new ServiceIdContext(ServiceIdent.ReadProtocolVersion, 0, 0, 0, 0, new ReqVal[] { new ReqVal(DTypeProtocolVer, 0) } ) },
            { ServiceIdent.None, new ServiceIdContext(ServiceIdent.None, 0, 0, 0, 0, new ReqVal[] { } ) },
        };
        #region Properties

        /// <summary>
        /// The parameterless form is used by CreateClone and CreateUnrequestedProtocol; after Init
        /// the instance holds the None service context and an empty message list.
        /// </summary>
        public RenlanixProtocol()
        {
            Init();
        }
        public RenlanixProtocol(AppResponse appResponse) : base(appResponse)
        {
            Init();
        }
        /// <summary>
        /// The clone gets its own copy of the message list, so adding to one does not touch the
        /// other. Assigning AlriniaServiceId also reloads ServiceIdContext.
        /// </summary>
        public static RenlanixProtocol CreateClone(RenlanixProtocol protocol)
        {
            // The object initializer runs after the parameterless constructor, so these
            // assignments land on top of Init's reset. DataObject, IoService and
            // DataDefinitionService are not assigned on the clone.
            var clone = new RenlanixProtocol
            {
                RequestData = CloneBytes(protocol.RequestData, 0, 0),
                ResponseData = CloneBytes(protocol.ResponseData, 0, 0),
                RequestTime = protocol.RequestTime,
                ResponseTime = protocol.ResponseTime,
                ErrorMessage = protocol.ErrorMessage,
                Messages = new List<string>(protocol.Messages),
                AlriniaServiceId = protocol.AlriniaServiceId
            };

            return clone;
        }

        /// <summary>
        /// Source of the data object repository; UpdateDataObjectByResponse returns early while
        /// this is null or not loaded.
        /// </summary>
        public DataDefinitionServiceRenlanix DataDefinitionService { get; set; }

        ServiceIdent _serviceId = ServiceIdent.None;
        public ServiceIdent AlriniaServiceId
        {
            get => _serviceId;
            set
            {
                // Example: ReadProcDataDef (3 + (2 << 8) = 0x0203) has no table entry, so
                // assigning it stores None and the None context. The dictionary indexer below
                // therefore always finds a key.
                _serviceId = ServiceIdContexts.ContainsKey(value) ? value : ServiceIdent.None;
                ServiceIdContext = ServiceIdContexts[_serviceId];
            }
        }
        public ServiceIdContext ServiceIdContext { get; private set; }
        /// <summary>
        /// ServiceIdent packs the function class into the high byte and the function code into the
        /// low byte. For ReadDataObjectPzd (1 + (9 &lt;&lt; 8) = 0x0901) this gives class 9 and
        /// code 1.
        /// </summary>
        internal byte FunctionClass => (byte)(((ushort)AlriniaServiceId >> 8) & 0xff);
        internal byte FunctionCode => (byte)((ushort)AlriniaServiceId & 0xff);

        /// <summary>
        /// A request counts as pending-type when its type byte at index 4 is 0x44, the value
        /// CreatePendingProtocol writes into its header.
        /// </summary>
        public bool IsPendingProtocol => RequestData != null && RequestData.Length > 4 && RequestData[4] == 0x44;
        public bool IsKeepAlive { get; set; }
        /// <summary>
        /// Both flags compare the I/O service's protocol version with 200. With no IoService the
        /// lifted comparison yields false, so neither flag is true.
        /// </summary>
        public bool IsOldProtocol => IoService?.ProtocolVersionNumber < 200;
        public bool IsProtobufUsed => IoService?.ProtocolVersionNumber >= 200;
        public bool IsProtobufDetected { get; set; }

        /// <summary>
        /// Example: Channel with serviceVersion 210 gives class 0x0a, and fnCode 1 then yields
        /// 0x0a01, ReadDataObjectChn. With version 100 the class is 0x03 and the result is
        /// ReadChannel.
        /// </summary>
        public static ServiceIdent GetAlriniaServiceIdOfDataObject(DataObjectType objType, byte fnCode, int serviceVersion)
        {
            return GetAlriniaServiceId(GetFunctionClass(objType, serviceVersion), fnCode);
        }
        public static ServiceIdent GetAlriniaServiceId(byte fnClass, byte fnCode)
        {
            // The masks keep the result within 16 bits. Values that match no enum member still
            // cast, and AlriniaServiceId turns any id without a table entry into None.
            return (ServiceIdent)((((fnClass & 0xff) << 8) + fnCode) & 0xffff);
        }
        public static byte GetFunctionClass(DataObjectType objType, int serviceVersion)
        {
            // Versions from 200 up use classes 8 to 10, older ones 1 to 3. Any object type other
            // than the three listed returns class 0.
            bool newProtocol = serviceVersion >= 200;
            switch (objType)
            {
                case DataObjectType.Parameter: return (byte)(newProtocol ? 0x08 : 0x01);
                case DataObjectType.ProcessValue: return (byte)(newProtocol ? 0x09 : 0x02);
                case DataObjectType.Channel: return (byte)(newProtocol ? 0x0a : 0x03);
            }
            return 0;
        }
        /// <summary>
        /// Inverse of GetFunctionClass that accepts both the old and the new class numbers.
        /// Anything else, including the 0xff rejection class, gives None.
        /// </summary>
        public static DataObjectType GetObjectType(int fnClass)
        {
            switch (fnClass)
            {
                case 1:
                case 8: return DataObjectType.Parameter;
                case 2:
                case 9: return DataObjectType.ProcessValue;
                case 3:
                case 10: return DataObjectType.Channel;
            }
            return DataObjectType.None;
        }
        #endregion Properties

        #region Init
        /// <summary>
        /// Builds a request telegram into RequestData; the overload of Init it calls describes how
        /// header, payload and service id are combined.
        /// </summary>
        public RenlanixProtocol(byte[] header, byte[] data, byte handle = 0, ServiceIdent srvId = ServiceIdent.None,
            DataObjectRenlanix dataObject = null, DataDefinitionServiceRenlanix definitionService = null)
        {
            Init( header, data, handle, srvId, dataObject, definitionService );
        }
        /// <summary>
        /// Resets all per-telegram state. Setting AlriniaServiceId to None also sets
        /// ServiceIdContext to the None entry, so it is never null after construction.
        /// </summary>
        public void Init()
        {
            if (Messages == null)
                Messages = new List<string>();
            else
                Messages.Clear();
            ErrorMessage = null;
            Error = ServiceError.NoError;
            AlriniaServiceId = ServiceIdent.None;
            RequestData = null;
            RequestWriteDelay = 0;
            IsUnrequested = false;
            ResponseData = null;
            ResponseMessage = null;
            ResponseReadTimeout = 0;
            ResponseValue = null;
        }
        public void Init(byte[] header, byte[] data, byte handle = 0, ServiceIdent srvId = ServiceIdent.None,
            DataObjectRenlanix dataObject = null, DataDefinitionServiceRenlanix definitionService = null)
        {

            // Resets the same state as the parameterless Init before building the new request, so
            // a reused instance carries no old response or error into it.
            if (Messages == null)
                Messages = new List<string>();
            else
                Messages.Clear();
            ErrorMessage = null;
            Error = ServiceError.NoError;
            AlriniaServiceId = ServiceIdent.None;
            RequestData = null;
            RequestWriteDelay = 0;
            IsUnrequested = false;
            ResponseData = null;
            ResponseMessage = null;
            ResponseReadTimeout = 0;
            ResponseValue = null;

            // Set after the reset so that ServiceIdContext matches srvId. An id without a table
            // entry becomes None here, while CreateApplData below still writes the raw srvId bytes
            // into the telegram.
            AlriniaServiceId = srvId;
            DataDefinitionService = definitionService;
            DataObject = dataObject;
            // With no header, no data and no service, RequestData stays null and no CRC is
            // computed.
            if (header == null && data == null && srvId == ServiceIdent.None)
                return;

            // isCrcRequired and isValid are changed only by a supplied header; without a header
            // the default header is used and the CRC is always appended.
            bool isCrcRequired = true;
            bool isValid = true;
            // Application data over 255 bytes switches to the extended header: first byte 0xfe and
            // a 16-bit length, low byte at index 1 and high byte at index 2. Example: 300 bytes
            // give {0xfe, 0x2C, 0x01, handle, 0x11}; 20 bytes give {0x01, 0x00, 0x14, handle,
            // 0x11}.
            const int maxDataMsgLen = 255;
            // Prepends the two service id bytes, so datalen counts them as well as the payload.
            byte[] appData = CreateApplData(data, srvId);
            int datalen = appData != null ? appData.Length : 0;
            byte[] cmd;
            bool extended = datalen > maxDataMsgLen;
            if (extended)
                cmd = new byte[] { 0xfe, (byte)(datalen & 0xff), (byte)((datalen >> 8) & 0xff), handle, 0x11 };
            else
                cmd = new byte[] { 0x01, 0x00, (byte)(datalen & 0xff), handle, 0x11 };
            if ( header != null )
            {
                int hlen = header.Length, index = 0;
                // A header longer than five bytes carries a leading flag byte. Bit 0 set marks the
                // rest as raw, with no default filling below. Bit 1 set suppresses the CRC. Only
                // the five bytes after the flag byte are used.
                if ( hlen > 5 )
                {
                    index = 1;
                    hlen = 5;
                    isValid = (header[0] & 1) == 0;
                    isCrcRequired = (header[0] & 2) == 0;
                }

                // A header shorter than five bytes replaces the whole header as it is, with no
                // defaults and no CRC.
                if ( hlen < 5 )
                {
                    isValid = isCrcRequired = false;
                    cmd = header;
                }
                else
                    Array.Copy( header, index, cmd, 5 - hlen, hlen );

                // Zero bytes in the supplied header mean "use the default": the length, the handle
                // and the 0x11 type byte are filled in only where the caller left zero.
                if ( isValid )
                {
                    // A zero first byte combined with an extended payload is promoted to 0xfe, so
                    // that the two length bytes can hold datalen.
                    if ( extended && cmd[0] == 0 )
                        cmd[0] = 0xfe;
                    if ( cmd[0] == 0xfe )
                    {
                        // An explicit extended length from the header is kept; only an all-zero
                        // length pair is replaced by datalen.
                        if ( cmd[1] == 0 && cmd[2] == 0 )
                        {
                            cmd[1] = (byte)(datalen & 0xff);
                            cmd[2] = (byte)((datalen >> 8) & 0xff);
                        }
                    }
                    else
                    {
                        // A nonzero length byte from the caller is kept even if it differs from
                        // datalen. The first two bytes are always forced to 0x01 and 0x00 in the
                        // short form, whatever the caller passed.
                        if ( cmd[2] == 0 )
                            cmd[2] = (byte)datalen;
                        cmd[0] = 0x01;
                        cmd[1] = 0x00;
                    }
                    if ( cmd[3] == 0 )
                        cmd[3] = handle;
                    if ( cmd[4] == 0 )
                        cmd[4] = 0x11;
                }
            }
            // The final request is header, application data, then CRC; an empty payload yields
            // just the five header bytes plus the CRC.
            var data2 = new List<byte>();
            data2.AddRange(cmd);
            if (datalen > 0)
                data2.AddRange(appData);

            // The CRC covers header and application data and is appended with BitConverter, so its
            // bytes follow the machine's byte order.
            if (isCrcRequired)
            {
                var crc16 = CrcCalc.Calculate(data2.ToArray(), data2.Count);
                data2.AddRange(BitConverter.GetBytes(crc16));
            }
            RequestData = data2.ToArray();
        }

        /// <summary>
        /// Combines the service id bytes at indices 5 and 6 with the handle at index 3 into one
        /// number. Example: handle 0x05 and id bytes 0x09, 0x01 give 0x090105. Shorter telegrams
        /// leave the missing parts zero, but a null telegram throws.
        /// </summary>
        public static uint CalcTelegramId(byte[] telegram)
        {
            uint id = 0;
            if (telegram.Length >= 6)
                id |= (uint)(telegram[5] << 16);
            if (telegram.Length >= 7)
                id |= (uint)(telegram[6] << 8);
            if (telegram.Length >= 4)
                id |= telegram[3];

            return id;
        }
        /// <summary>
        /// Example: ReadParameter (0x0101) with data {0x00, 0x05} gives {0x01, 0x01, 0x00, 0x05},
        /// and null data gives just the two id bytes. With None, data is returned unchanged and may
        /// be null.
        /// </summary>
        public static byte[] CreateApplData(byte[] data, ServiceIdent srvId)
        {
            if (srvId == ServiceIdent.None)
                return data;

            var datalen = data != null ? data.Length : 0;
            var idNumber = (ushort)srvId;
            var appData = new byte[2 + datalen];
            if (datalen > 0)
                Array.Copy( data, 0, appData, 2, data.Length );
            appData[0] = (byte)((idNumber >> 8) & 0xff);
            appData[1] = (byte)(idNumber & 0xff);
            return appData;
        }
        /// <summary>
        /// Wraps a telegram the device sent on its own into a protocol object with no request, then
        /// runs the decoding chain on it. The task completes once the value has reached the GUI
        /// update or an error was recorded.
        /// </summary>
        public static async Task<RenlanixProtocol> CreateUnrequestedProtocol(IIoService service, byte[] responseBytes, System.DateTime responseTime)
        {
            var unreqProtocol = new RenlanixProtocol
            {
                IoService = service,
                DataDefinitionService = service.DataDefinitionService,
                ResponseData = responseBytes,
                ResponseTime = responseTime,
                IsUnrequested = true
            };
            unreqProtocol.UpdateServiceFunction();
            // On the old protocol the data object is looked up from raw bytes first, so that
            // UpdateResultByResponse can resolve DTypeAny values against its type and prefix
            // errors with its ID. On the new protocol UpdateResultByResponse must run first,
            // because it stores the parsed ProtobufMessage that UpdateDataObjectByResponse reads
            // the object id from.
            if (unreqProtocol.IsOldProtocol)
            {
                unreqProtocol.UpdateDataObjectByResponse();
                unreqProtocol.UpdateResultByResponse();
            }
            else
            {
                unreqProtocol.UpdateResultByResponse();
                unreqProtocol.UpdateDataObjectByResponse();
            }

            // UpdateResponseValueByDataObject sets the event itself when there is no data object
            // or when an error occurs. Otherwise it hands the event to UpdateDataObjectInGui, and
            // this await finishes only once that signals it, since WaitOne is called without a
            // timeout.
            var dobjUpdateEvent = new ManualResetEvent(false);
            unreqProtocol.UpdateResponseValueByDataObject(false, dobjUpdateEvent);
            await Task.Run(() => { return dobjUpdateEvent.WaitOne(); });
            return unreqProtocol;
        }
        public RenlanixProtocol CreatePendingProtocol()
        {
            // Builds a request with the response's first byte and handle, type 0x44, no service id
            // and no payload. Init fills in length zero and appends the CRC. ResponseData must
            // hold at least four bytes.
            return new RenlanixProtocol(new byte[] { ResponseData[0], 0, 0, ResponseData[3], 0x44 }, new byte[] { });
        }
        public static bool CheckIfUnrequestedProtocol(byte[] responseBytes)
        {
            // Unrequested telegrams carry handle 0 and type 0x55. They need at least nine bytes:
            // header, service id and CRC.
            if (responseBytes == null || responseBytes.Length < 9)
                return false;
            return responseBytes[3] == 0 && responseBytes[4] == 0x55;
        }
        public static void CheckUnrequestedProtocol(byte[] unreqData, bool isOldProtocol, List<byte[]> unreqList, Dictionary<string, byte[]> unreqBuf)
        {
            // Appends unreqData to unreqList unchanged.
            unreqList.Add(unreqData);
        }
        public bool CheckIfPendingProtocol()
        {
            if (ResponseData == null || ResponseData.Length < 7)
                return false;
            // Old devices mark a pending answer with type byte 0x33. Newer ones answer with the
            // ReadPending service id, 0x070F (15 + (7 << 8)), in bytes 5 and 6.
            if (IsOldProtocol)
                return ResponseData[4] == 0x33;
            return ResponseData[5] == 0x07 && ResponseData[6] == 0x0F;
        }
        public static bool CheckIfInvalidResponseProtocol(byte[] rsp)
        {
            if (rsp == null || rsp.Length < 7)
                return true;
            // A response is accepted only with a first byte of 0x00, 0xfe or 0x01 and a type byte
            // of 0x22, 0x33 or 0x55. The request types 0x11 and 0x44 built in this class are
            // rejected here.
            if (rsp[0] != 0 && rsp[0] != 0xfe && rsp[0] != 0x01)
                return true;
            if (rsp[4] != 0x22 && rsp[4] != 0x33 && rsp[4] != 0x55)
                return true;
            return false;
        }
        public bool CheckIfAsynchronResponseProtocol(out string msg)
        {
            msg = string.Empty;
            // Compares the handle bytes at index 3, so a mismatch means the response answers a
            // different request. If either buffer has three bytes or fewer, the result is false
            // and msg stays empty.
            var isAsync = RequestDataLength > 3 && ResponseDataLength > 3 && RequestData[3] != ResponseData[3];
            if (isAsync)
                msg = $"Req = {RequestData[3]}, Resp = {ResponseData[3]}";
            return isAsync;
        }
        public bool CheckIfInvalidOrUnsupportedResponseProtocol(out ServiceError error)
        {
            error = ServiceError.UnknownResponseData;
            // Returns true only for a structurally valid response whose class byte is 0xff. Byte 6
            // equal to 1 then selects InvalidFunctionClass, and any other value selects
            // InvalidFunctionCode. When the result is false, error still holds
            // UnknownResponseData.
            if (CheckIfInvalidResponseProtocol(ResponseData) || ResponseData[5] != 0xff)
                return false;
            error = ResponseData[6] == 1 ? ServiceError.InvalidFunctionClass : ServiceError.InvalidFunctionCode;
            return true;
        }
        public int GetDefaultProtocolVersion()
        {
            // 100 is below the 200 threshold used by IsOldProtocol and IsProtobufUsed, so this
            // default counts as the raw-byte protocol.
            return 100;
        }
        #endregion Init

        #region Protobuf
        public static byte[] ConvertToByteArray(ByteString data)
        {
            // Both a null and an empty ByteString give a new empty array, never null.
            if (data != null && !data.IsEmpty)
                return data.ToByteArray();

            return new byte[0];
        }
        public static byte[] GetProtobufByteArray(byte[] renlanixProtocol)
        {
            // Layout: five header bytes, two service id bytes, payload, two trailing CRC bytes.
            // Fewer than nine bytes cannot hold that and return null, and exactly nine means an
            // empty payload. Example: 14 bytes give a 5-byte payload copied from index 7.
            if (renlanixProtocol.Length < 9)
                return null; // Invalid data

            if (renlanixProtocol.Length == 9)
                return new byte[0]; // No protobuf data

            var protobufLen = renlanixProtocol.Length - 7 - 2;
            var protobufData = new byte[protobufLen];
            Array.Copy(renlanixProtocol, 7, protobufData, 0, protobufData.Length);
            return protobufData;
        }
        /// <summary>
        /// Splits a byte stream, which may hold several telegrams or stray bytes, into frames and
        /// parses each one. The four output lists stay index-aligned, with one entry per frame
        /// found.
        /// </summary>
        public static void AnalyseProtobufStream(byte[] stream, out List<PB_Message> msgList, out List<PBMessages> msgsList, out List<byte[]> frameList, out List<ServiceIdent> identList)
        {
            msgList = new();
            msgsList = new();
            frameList = new();
            identList = new();
            int i, frameLen = 0;
            for ( i = 0; i < stream.Length; i++ )
            {
                // At least six bytes from i are needed before the class byte at i + 5 can be read.
                if ( i + 5 >= stream.Length )
                    break;
                // A start position must look like a header: a known first byte, a known type byte
                // at +4, and a class byte at +5 of at most 12 or else 0xfe or 0xff. Any other
                // position moves on by one byte.
                if ( stream[i] != 0xfe && stream[i] != 0x00 && stream[i] != 0x01 )
                    continue;
                if ( stream[i + 4] != 0x11 && stream[i + 4] != 0x22 && stream[i + 4] != 0x33
                    && stream[i + 4] != 0x55 && stream[i + 4] != 0x44 )
                    continue;
                if ( stream[i + 5] > 12 && stream[i + 5] < 0xfe)
                    continue;

                // The length field counts the application data including the two service id bytes,
                // and adding 7 covers the five header and two CRC bytes. Example: {0x01, 0x00,
                // 0x04, h, 0x22, ...} gives an 11-byte frame. A frame that runs past the end stops
                // the scan.
                frameLen = stream[i] == 0xfe ? (((stream[i+2] << 8) + stream[i + 1]) & 0xffff) : stream[i + 2];
                frameLen += 7;
                if ( i + frameLen > stream.Length )
                    break;
                var frameObj = new byte[frameLen];
                Array.Copy( stream, i, frameObj, 0, frameLen );
                frameList.Add( frameObj );
                // Jumps to the last byte of the frame, so the loop increment lands on the start of
                // the next frame.
                i += frameLen - 1;

                // The parse result is not checked, so a frame that fails to parse still adds its
                // empty or partly filled messages and its service id.
                GetProtobufMessage( frameObj, out var msg, out var msgs, out var fcl, out var fco );
                msgList.Add( msg );
                msgsList.Add(msgs);
                identList.Add( GetAlriniaServiceId( fcl, fco ) );
            }
        }
        public static bool GetProtobufMessage(byte[] renlanixProtocol, out PB_Message msg, out byte fcl, out byte fco)
        {
            return GetProtobufMessage( renlanixProtocol, out msg, out _, out fcl, out fco );
        }
        /// <summary>
        /// Both out messages are fresh objects even on failure, so callers may read MsgTypeCase
        /// without a null check. fcl and fco come from bytes 5 and 6 and are set before parsing, so
        /// they are valid whenever the length check passes.
        /// </summary>
        public static bool GetProtobufMessage(byte[] renlanixProtocol, out PB_Message msg, out PBMessages msgs, out byte fcl, out byte fco)
        {
            msg = new ();
            msgs = new ();
            fcl = fco = 0;
            // Nine bytes or fewer leave no payload to parse.
            if (renlanixProtocol == null || renlanixProtocol.Length <= 9)
                return false; // not valid

            var data = GetProtobufByteArray(renlanixProtocol);
            fcl = renlanixProtocol[5];
            fco = renlanixProtocol[6];
            try
            {
                msg = PB_Message.Parser.ParseFrom(data);
                // When the wrapper has none of its four sub-messages set, the same bytes are
                // parsed directly as each sub-message type and all four results are kept.
                // Otherwise msgs mirrors the wrapper's own sub-messages.
                if ( msg.FtpMsg == null && msg.BlkMsg == null && msg.DoMsg == null && msg.MiscMsg == null )
                {
                    msgs.FtpMsg = FTP_Message.Parser.ParseFrom( data );
                    msgs.BlockMsg = Block_Message.Parser.ParseFrom( data );
                    msgs.DataObjectMsg = DO_Message.Parser.ParseFrom( data );
                    msgs.MiscMsg = Misc_Message.Parser.ParseFrom( data );
                }
                else
                {
                    msgs.FtpMsg = msg.FtpMsg;
                    msgs.BlockMsg = msg.BlkMsg;
                    msgs.DataObjectMsg = msg.DoMsg;
                    msgs.MiscMsg = msg.MiscMsg;
                }
            }
            catch (Exception)
            {
                // Any exception from a parser counts as invalid data. msg then keeps whatever was
                // assigned before the failure.
                return false; // invalid data
            }
            return true;
        }
        public static bool GetProtobufDoMessage(byte[] renlanixProtocol, out DO_Message message, out byte fcl, out byte fco)
        {
            bool res;
            res = GetProtobufMessage( renlanixProtocol, out var msg, out fcl, out fco );
            // Succeeds only when parsing worked and the wrapper's oneof holds a DO message;
            // otherwise message is null.
            res &= msg.MsgTypeCase == PB_Message.MsgTypeOneofCase.DoMsg;
            message = res ? msg.DoMsg : null;
            return res;
        }
        public static bool GetProtobufFtpMessage(byte[] renlanixProtocol, out FTP_Message message, out byte fcl, out byte fco)
        {
            bool res;
            res = GetProtobufMessage( renlanixProtocol, out var msg, out fcl, out fco );
            // Same pattern for the FTP case; the return value follows message, which is non-null
            // only when res is true.
            res &= msg.MsgTypeCase == PB_Message.MsgTypeOneofCase.FtpMsg;
            message = res ? msg.FtpMsg : null;
            return message != null;
        }
        public bool GetProtobufMessage(out PB_Message message, out byte fcl, out byte fco)
        {
            // The instance forms parse ResponseData afresh on each call, unlike the parameterless
            // getters below.
            return GetProtobufMessage( ResponseData, out message, out fcl, out fco );
        }
        public bool GetProtobufDoMessage(out DO_Message message, out byte fcl, out byte fco)
        {
            return GetProtobufDoMessage( ResponseData, out message, out fcl, out fco );
        }
        public bool GetProtobufFtpMessage(out FTP_Message message, out byte fcl, out byte fco)
        {
            return GetProtobufFtpMessage(ResponseData, out message, out fcl, out fco);
        }
        public DO_Message GetProtobufDoMessage()
        {
            // These getters read the message stored by UpdateResultByResponse. They give null
            // before it has run or when the stored object is not a PB_Message.
            return (ProtobufMessage as PB_Message)?.DoMsg;
        }
        public Block_Message GetProtobufBlockMessage()
        {
            return (ProtobufMessage as PB_Message)?.BlkMsg;
        }
        public Misc_Message GetProtobufMiscMessage()
        {
            return (ProtobufMessage as PB_Message)?.MiscMsg;
        }

        /// <summary>
        /// Status is set to an empty object. Value is copied only when valueBytes is given, so a
        /// null argument leaves the value field unset.
        /// </summary>
        public static PB_Message CreateMessageForDataObject(uint id, byte[] valueBytes = null)
        {
            var doMsg = new DO_Message
            {
                Id = id,
                Status = new()
            };
            if ( valueBytes != null )
                doMsg.Value = ByteString.CopyFrom(valueBytes, 0, valueBytes.Length);

            return new()
            {
                DoMsg = doMsg
            };
        }
        public static PB_Message CreateMessageForMisc()
        {
            var miscMsg = new Misc_Message();

            return new()
            {
                MiscMsg = miscMsg
            };
        }
        /// <summary>
        /// PacketSizeMax defaults to 500; the object type is converted to the protobuf enum, and an
        /// unknown type becomes DoTNone.
        /// </summary>
        public static PB_Message CreateMessageForBlock(DataObjectType dobjType, int maxPacketLen = 500)
        {
            var blockMsg = new Block_Message();
            blockMsg.DoType = ConvertDataObjectType(dobjType);
            blockMsg.PacketSizeMax = (uint)maxPacketLen;

            return new()
            {
                BlkMsg = blockMsg
            };
        }

        /// <summary>
        /// Each unsigned field is cast to int. Out-of-range components make the System.DateTime
        /// constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public static System.DateTime CreateDataTime(Alrinia.Common.Service.Renlanix.Protocol.Protobuf.DateTime pbTime)
        {
            return new System.DateTime((int)pbTime.Year, (int)pbTime.Month, (int)pbTime.MDay, 
                (int)pbTime.Hours, (int)pbTime.Mins, (int)pbTime.Secs);
        }
        /// <summary>
        /// Unknown values map to None in both directions.
        /// </summary>
        public static DataObjectType ConvertDataObjectType(E_DO_TYPE pbDoType)
        {
            switch (pbDoType)
            {
                case E_DO_TYPE.DoTParameter: return DataObjectType.Parameter;
                case E_DO_TYPE.DoTProcessvalue: return DataObjectType.ProcessValue;
                case E_DO_TYPE.DoTChannel: return DataObjectType.Channel;
            }
            return DataObjectType.None;
        }
        public static E_DO_TYPE ConvertDataObjectType(DataObjectType doType)
        {
            switch (doType)
            {
                case DataObjectType.Parameter: return E_DO_TYPE.DoTParameter;
                case DataObjectType.ProcessValue: return E_DO_TYPE.DoTProcessvalue;
                case DataObjectType.Channel: return E_DO_TYPE.DoTChannel;
            }
            return E_DO_TYPE.DoTNone;
        }
        #endregion Protobuf

        #region UpdateSpecifications
        /// <summary>
        /// Response bytes take precedence over request bytes when both exist. Bytes 5 and 6 form
        /// the id; for example 0x09, 0x01 give ReadDataObjectPzd. Telegrams under seven bytes, or
        /// ids without a table entry, give None.
        /// </summary>
        public ServiceIdContext UpdateServiceFunction()
        {
            var data = ResponseData ?? RequestData;
            if ( data == null || data.Length < 7 )
                AlriniaServiceId = ServiceIdent.None;
            else
                AlriniaServiceId = (ServiceIdent)(((ushort)(data[5] << 8) + data[6]) & 0xffff);
            return ServiceIdContext;
        }
        public void UpdateDataObjectByResponse()
        {
            // Cleared first, so every early return leaves no data object.
            DataObject = null;

            if (AlriniaServiceId == ServiceIdent.None)
                return;
            // An ObjectIdIndex of 0 in the context means the service carries no object id.
            if (ServiceIdContext.ObjectIdIndex == 0)
                return; // no data objects expected
            if (DataDefinitionService is null || !DataDefinitionService.IsLoaded)
                return; // no service to find data object

            DataObjectType objType = ServiceIdContext.ObjectType;
            ushort objId = 0;
            // The old protocol reads the 16-bit id at ObjectIdIndex of the raw response. The new
            // protocol takes the id from the stored DO message, truncated to 16 bits. Without a
            // stored message the id stays 0.
            if (IsOldProtocol)
            {
                objId = GetU16(ResponseData, ServiceIdContext.ObjectIdIndex);
            }
            else
            {
                var doMsg = GetProtobufDoMessage();
                if (doMsg != null)
                    objId = (ushort)doMsg.Id;
            }
            DataObjectId = objId;
            DataObjectType = objType;
            // Id 0 means no lookup and no error. An id the repository does not know sets
            // InvalidDataObject, and DataObject stays null.
            if (objId > 0)
            {
                DataObject = DataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(
                    DataObjectHelper.GetIdentifier(objType, objId));
                if (DataObject == null)
                {
                    SetError(ServiceError.InvalidDataObject, $"DataObject not defined: {objType}-{objId}");
                }
            }
        }
        /// <summary>
        /// Turns the data object's decoded value into ResponseValue and passes it, together with a
        /// status and a processed or faulted state, to the GUI through the I/O service.
        /// </summary>
        public void UpdateResponseValueByDataObject(bool isWrite, ManualResetEvent dobjEvent = null)
        {
            // Captured before the value checks, so errors raised later in this method do not
            // change the state handed to the GUI.
            var objState = HasError ? ReadWriteState.Faulted : ReadWriteState.Processed;
            byte[] valueBytes = null;
            if (DataObject == null)
            {
                dobjEvent?.Set();
                return;
            }
            // Writes take the object's current value as the response value and skip all response
            // checks. The status falls back to 0x80 when the object has none, and dobjEvent is not
            // set on this path.
            if (isWrite)
            {
                ResponseValue = DataObject.ValueAbstract.GetValueAsString();
                ((IoService)IoService).UpdateDataObjectInGui(DataObject, ResponseValue, OriginOfValue.ChipDevice, objState, DataObject.ReadStatusByte ?? 0x80, null);
                return;
            }
            var msg = $"No valid data from device of data object '{DataObject.ID}' = ({ResponseDataString})";
            try
            {
                // Only protobuf responses set ResponseValue here. For raw responses it already
                // holds the first value decoded by UpdateResultByResponse.
                if ( IsProtobufUsed )
                {
                    var doMsg = GetProtobufDoMessage();
                    valueBytes = doMsg?.Value?.ToByteArray();
                }
                if (valueBytes != null && valueBytes.Length > 0)
                {
                    var dtype = (DataType)DataObject.DataType;
                    ResponseValue = GetString(dtype, valueBytes, 0, 0);
                }
                if (!HasError)
                {
                    msg += $" = '{ResponseValue}'";
                    var dataObj = DataObject;
                    // A null value is an error unless a timeout was already recorded. A blank
                    // value is an error except for text and the date-time types, which are
                    // accepted empty.
                    if (ResponseValue == null)
                    {
                        if (Error != ServiceError.TimeoutOccured)
                            SetError(ServiceError.UnknownResponseData, msg);
                    }
                    else if (string.IsNullOrWhiteSpace(ResponseValue) && !((DataType)dataObj.DataType == DataType.Text
                        || (DataType)dataObj.DataType == DataType.DateTime || (DataType)dataObj.DataType == DataType.DateTimeFunction || (DataType)dataObj.DataType == DataType.DateTimeCalibration))
                    {
                        SetError(ServiceError.UnknownResponseData, msg);
                    }
                    else
                    {
                        ((IoService)IoService).UpdateDataObjectInGui(DataObject, ResponseValue, OriginOfValue.ChipDevice, objState, ResponseStatus ?? 0x80, dobjEvent);
                    }
                }
            }
            catch (Exception e)
            {
                SetError(ServiceError.UnknownResponseData, $"{e.Message} ==> {msg}");
            }
            // On any error the event is released here, so a waiter does not block. On success
            // UpdateDataObjectInGui received the event instead.
            if (HasError)
                dobjEvent?.Set();
        }
        /// <summary>
        /// Validates the response and fills ResponseResult, ResponseStatus, ResponseValues and
        /// ResponseValue from it, returning true when no error is set afterwards. An error recorded
        /// before the call skips every check.
        /// </summary>
        public bool UpdateResultByResponse()
        {
            var rsp = ResponseData;
            var req = RequestData;
            {
                var ctx = ServiceIdContext;
                var objType = DataObjectType.None;
                byte fcl = 0, fco = 0;
                PB_Message pbMsg = null;

                string prefix = DataObject == null ? string.Empty : $"<{DataObject.ID}>: ";

                if (!HasError)
                {
                    // Frames shorter than six bytes, or with a failing CRC, stop here with
                    // WrongChecksum.
                    if (rsp == null || rsp.Length < 6 || !CrcCalc.Check(rsp))
                    {
                        var rspData = rsp == null ? "--" : BitConverter.ToString(rsp);
                        ErrorMessage = $"{prefix}Response-Data not valid or wrong Checksum ({rspData})";
                        Error = ServiceError.WrongChecksum;
                    }
                    else
                    if (ctx != null && IsProtobufUsed && GetProtobufMessage( out pbMsg, out fcl, out fco) == false)
                    {
                        ErrorMessage = $"{prefix}Response-(Protobuf)-Data is not valid";
                        Error = ServiceError.WrongProtobufData;
                    }
                    else
                    if (ctx != null)
                    {
                        // Raw responses take class and code from bytes 5 and 6; protobuf responses
                        // already got them from GetProtobufMessage above.
                        if ( !IsProtobufUsed )
                        {
                            fcl = rsp[5];
                            fco = rsp[6];
                        }
                        
                        objType = GetObjectType(fcl);
                        // Class 0xff is the device's rejection: code 2 means an invalid function
                        // code, and any other code an invalid function class.
                        if (fcl == 0xff)
                        {
                            // Check invalid function class or code:
                            if (fco == 2)
                            {
                                ErrorMessage = $"{prefix}Invalid function code in request";
                                Error = ServiceError.InvalidFunctionCode;
                            }
                            else
                            {
                                ErrorMessage = $"{prefix}Invalid function class in request";
                                Error = ServiceError.InvalidFunctionClass;
                            }
                        }
                        else
                        {
                            // A handle mismatch sets WrongHeader, but decoding continues, so the
                            // later fields are still filled.
                            if (HasRequest && rsp[3] != req[3])
                            {
                                ErrorMessage = $"{prefix}Handle-Bytes does not agree";
                                Error = ServiceError.WrongHeader;
                            }

                            if (IsProtobufUsed)
                            {
                                // Stored even when null; the parameterless GetProtobuf*Message
                                // getters and UpdateDataObjectByResponse read it later.
                                ProtobufMessage = pbMsg; // save message in protocol
                                if ( pbMsg == null )
                                {
                                    SetError( ServiceError.WrongProtobufData, prefix + "Protobuf data is null" );
                                }
                                else
                                {
                                    // Success is assumed first: ResultOk is written here and may
                                    // be overwritten by the DO or wrapper result below.
                                    if ( ctx.ResultIndex > 0 )
                                        ResponseResult = (byte)ctx.ResultOk;
                                    if (pbMsg.DoMsg != null)
                                    {
                                        var doMsg = pbMsg.DoMsg;
                                        byte status = 0;
                                        // Parameters always get status 0x80. For other objects a
                                        // nonzero DoStatVal maps to 0x80; otherwise DoStatInfo is
                                        // taken as it is. Example: a channel with DoStatVal 0 and
                                        // DoStatInfo 0 keeps status 0.
                                        if ( objType == DataObjectType.Parameter )
                                        {
                                            status = 0x80;
                                        }
                                        else
                                        {
                                            if ( pbMsg.DoMsg.Status?.DoStatVal is not null )
                                                status = (byte)(int)pbMsg.DoMsg.Status.DoStatVal;
                                            if ( status > 0 )
                                                status = 0x80;
                                            else if ( pbMsg.DoMsg.Status?.DoStatInfo is not null )
                                                status = (byte)(int)pbMsg.DoMsg.Status.DoStatInfo;
                                            if (status == 0)
                                            {
                                                if (ctx.StatusIndex > 0 && ctx.Id == ServiceIdent.UpdateMonitoredDataObjectPrm)
                                                    status = 0x80;
                                            }
                                        }
                                        ResponseStatus = status;
                                        // An accepted or zero DO result maps to ResultOk when the
                                        // context has a result index; any other result stores the
                                        // raw enum value.
                                        if ( ctx.ResultIndex > 0 && ( doMsg.Result == E_REQ_RESULT.ReqAccepted || doMsg.Result == 0 ) )
                                            ResponseResult = (byte)ctx.ResultOk;
                                        else
                                            ResponseResult = (byte)(int)doMsg.Result;
                                    }
                                    else if (pbMsg.FtpMsg != null)
                                    {
                                        var ftpMsg = pbMsg.FtpMsg;
                                        // Any nonzero FTP status code raises OperationNotAllowed.
                                        // Codes outside the five listed give an empty message
                                        // text.
                                        if ( (int)ftpMsg.StatusCode > 0 )
                                        {
                                            var statusMsg = string.Empty;
                                            switch ( ftpMsg.StatusCode )
                                            {
                                                case E_FTP_STATUSCODE.FtpStatuscodeEmalloc:
                                                    statusMsg = "Device Memory Error";
                                                    break;
                                                case E_FTP_STATUSCODE.FtpStatuscodeEfilesys:
                                                    statusMsg = "Device File System Error";
                                                    break;
                                                case E_FTP_STATUSCODE.FtpStatuscodeEnotfound:
                                                    statusMsg = "Item not found";
                                                    break;
                                                case E_FTP_STATUSCODE.FtpStatuscodeDeclined:
                                                    statusMsg = "Device declined service";
                                                    break;
                                                case E_FTP_STATUSCODE.FtpStatuscodeDatalost:
                                                    statusMsg = "Data lost";
                                                    break;
                                            }
                                            SetError( ServiceError.OperationNotAllowed, statusMsg );
                                        }
                                    }

                                    // The wrapper's own result, when not accepted, sets
                                    // WrongResult and overrides ResponseResult. ReqSsRemote
                                    // instead gets its own error naming the selector switch and
                                    // the called service.
                                    if ( pbMsg.Result != E_REQ_RESULT.ReqAccepted && pbMsg.Result != 0 )
                                    {
                                        ResponseResult = (byte)(int)pbMsg.Result;
                                        ServiceError serviceError = ServiceError.WrongResult;
                                        string serviceErrorMsg = $"Service not accepted or wrong.";
                                        if ( pbMsg.Result == E_REQ_RESULT.ReqSsRemote )
                                        {
                                            serviceError = ServiceError.WrongSelectorSwitchPosition;
                                            serviceErrorMsg = $"Selector Switch position (Local/Remote) does not allow '{ServiceFunctionCall}'.";
                                        }
                                        SetError( serviceError, $"{prefix}{serviceErrorMsg} Response Result = {pbMsg.Result}" );
                                    }
                                }
                            }
                            else
                            {
                                // Raw responses read the result and status bytes at the context's
                                // fixed indices. A negative StatusIndex counts from the end: with
                                // -3 and a 12-byte response, the status is rsp[9]. Parameters
                                // always get status 0x80.
                                if (ctx.ResultIndex > 0 && ctx.ResultIndex < rsp.Length)
                                    ResponseResult = rsp[ctx.ResultIndex];
                                if (ctx.StatusIndex > 0 && ctx.StatusIndex < rsp.Length)
                                    ResponseStatus = rsp[ctx.StatusIndex];
                                if (ctx.StatusIndex < 0 && -ctx.StatusIndex < rsp.Length)
                                    ResponseStatus = rsp[rsp.Length + ctx.StatusIndex];
                                if (objType == DataObjectType.Parameter)
                                    ResponseStatus = 0x80;

                                // The checks run in order and only the first failure is recorded:
                                // result index beyond the data, wrong result value, then status
                                // index beyond the data.
                                if (ctx.ResultIndex >= rsp.Length)
                                {
                                    ErrorMessage = $"{prefix}Result byte not in response data (maybe invalid item)";
                                    Error = ServiceError.WrongResult;
                                }
                                else if (ctx.ResultIndex > 0 && ResponseResult != ctx.ResultOk)
                                {
                                    ErrorMessage = $"{prefix}Read/Write access not accepted or wrong (Response Result = {ServiceResultHelper.Msg(ResponseResult)})";
                                    Error = ServiceError.WrongResult;
                                }
                                else if (ctx.StatusIndex >= rsp.Length)
                                {
                                    ErrorMessage = $"{prefix}Status byte not in response data (maybe invalid item)";
                                    Error = ServiceError.WrongStatus;
                                }
                                else
                                {
                                    // In proc data response, status can be 0. Then no validation:
                                    if ( ctx.StatusIndex != 0 && (ResponseStatus & 0x80) == 0)
                                    {
                                        // Any context with a status index, read from the front or
                                        // the end, needs bit 0x80 set in the status byte; a clear
                                        // bit sets WrongStatus.
                                        ErrorMessage =
                                            $"{prefix}Read/Write access with bad status byte = {ResponseStatus} (Hex 0x{ResponseStatus:X2}";
                                        Error = ServiceError.WrongStatus;
                                    }

                                    // Each ReqVal is decoded by GetString at its index and length
                                    // and appended to ResponseValues, which is created on first
                                    // use. A length problem is added as WrongResponseLength, but
                                    // the string is still stored. The first entry becomes
                                    // ResponseValue.
                                    if (ctx.Values != null)
                                    {
                                        foreach (var val in ctx.Values)
                                        {
                                            var rsValType = val.Type;
                                            var rsValLen = val.Length;
                                            // DTypeAny entries need a data object. Without one
                                            // they are skipped; with one they use its data type
                                            // and a length from GetResponseDataLength.
                                            if (rsValType == DataType.Unknown && val.SpecialType == DTypeAny)
                                            {
                                                if ( !HasDataObject )
                                                    continue;
                                                rsValType = (DataType)DataObject.DataType;
                                                rsValLen = GetResponseDataLength(val, objType);
                                            }
                                            string strVal = GetString(rsValType, ResponseData, out var strMsg, val.Index, rsValLen);
                                            if (strMsg != null)
                                            {
                                                AddError(ServiceError.WrongResponseLength, 
                                                    $"{strMsg}: {rsValType}, index = {val.Index}, len = {rsValLen}, data = {ResponseDataString}");
                                            }
                                            ResponseValues ??= new();
                                            ResponseValues.Add(strVal);
                                        }
                                        if (ResponseValues?.Count > 0)
                                        {
                                            ResponseValue = ResponseValues[0];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return !HasError;
        }
        private int GetResponseDataLength(ReqVal val, DataObjectType dataObjectType)
        {
            // Everything after val.Index except the two CRC bytes. Example: index 15 in a 21-byte
            // response gives 4. Unrequested process value and channel telegrams lose one byte
            // more.
            int responseLen = ResponseDataLength - val.Index - 2;
            if (IsUnrequested)
            {
                if (dataObjectType == DataObjectType.ProcessValue || dataObjectType == DataObjectType.Channel)
                    responseLen--;
            }
            return responseLen;
        }
        #endregion UpdateSpecifications

        #region Utils
        /// <summary>
        /// Takes the same slice as GetProtobufByteArray, but returns an empty array for nine bytes
        /// or fewer instead of null.
        /// </summary>
        public static byte[] GetPayload(byte[] telegram)
        {
            if (telegram.Length <= 9)
                return new byte[0];

            var payloadLen = telegram.Length - 7 - 2;
            var payloadData = new byte[payloadLen];
            Array.Copy(telegram, 7, payloadData, 0, payloadData.Length);
            return payloadData;
        }

        /// <summary>
        /// Builds the request bytes the same way as Init but keeps no state. It has no flag byte,
        /// and the CRC is always appended.
        /// </summary>
        public static byte[] CreateAlriniaTelegramm(byte[] header, byte[] data, byte handle = 0, ServiceIdent srvId = ServiceIdent.None)
        {
            if (header == null && data == null && srvId == ServiceIdent.None)
                return new byte[0];

            var appData = CreateApplData(data, srvId);
            var datalen = appData != null ? appData.Length : 0;
            var maxDataMsgLen = 255;
            byte[] cmd;
            if (datalen > maxDataMsgLen)
                cmd = new byte[] { 0xfe, (byte)(datalen & 0xff), (byte)((datalen >> 8) & 0xff), handle, 0x11 };
            else
                cmd = new byte[] { 0x01, 0x00, (byte)(datalen & 0xff), handle, 0x11 };
            // A header longer than five bytes contributes its first five bytes. A shorter one is
            // copied right-aligned, so {0x07, 0x22} sets only handle 0x07 and type 0x22, and the
            // other header bytes keep their defaults.
            if (header != null)
            {
                int hlen = header.Length;
                if (hlen > 5)
                    hlen = 5;
                Array.Copy(header, 0, cmd, 5 - hlen, hlen);

                // Zero fields are filled and the short form is normalised by the same rules as in
                // Init.
                if (cmd[0] == 0xfe)
                {
                    if (cmd[1] == 0 && cmd[2] == 0)
                    {
                        cmd[1] = (byte)(datalen & 0xff);
                        cmd[2] = (byte)((datalen >> 8) & 0xff);
                    }
                }
                else
                {
                    if (cmd[2] == 0)
                        cmd[2] = (byte)datalen;
                    cmd[0] = 0x01;
                    cmd[1] = 0x00;
                }
                if (cmd[3] == 0)
                    cmd[3] = handle;
                if (cmd[4] == 0)
                    cmd[4] = 0x11;
            }
            var data2 = new List<byte>();
            data2.AddRange(cmd);
            if (datalen > 0)
                data2.AddRange(appData);

            var crc16 = CrcCalc.Calculate(data2.ToArray(), data2.Count);
            data2.AddRange(BitConverter.GetBytes(crc16));
            return data2.ToArray();
        }
        #endregion Utils

        /// <summary>
        /// Holds the four sub-messages of one frame side by side; GetProtobufMessage fills it from
        /// the wrapper or from direct parses.
        /// </summary>
        public struct PBMessages
        {
            public FTP_Message FtpMsg;
            public Block_Message BlockMsg;
            public DO_Message DataObjectMsg;
            public Misc_Message MiscMsg;
        }
        /// <summary>
        /// The high byte of each value is the function class and the low byte the function code,
        /// matching bytes 5 and 6 of a telegram. GetFunctionClass uses classes 1 to 3 below version
        /// 200 and 8 to 10 from version 200 up.
        /// </summary>
        public enum ServiceIdent : ushort
        {
            None = 0,

            ReadParameter = 1 + (1 << 8),   // Read parameter value
            ReadProcData = 1 + (2 << 8),    // Read process data value
            ReadChannel = 1 + (3 << 8),    // Read channel value
            WriteParameter = 2 + (1 << 8),  
            ReadParameterHeader = 3 + (1 << 8),
            ReadProcDataHeader = 2 + (2 << 8),
            ReadChannelHeader = 2 + (3 << 8),
            ReadParameterDef = 4 + (1 << 8),
            ReadProcDataDef = 3 + (2 << 8),
            ReadChannelDef = 3 + (3 << 8),
            SimulationOnParameters = 12 + (1 << 8),
            SimulationOnProcDatas = 5 + (2 << 8),
            SimulationOnChannels = 5 + (3 << 8),
            SimulationOffParameters = 13 + (1 << 8),
            SimulationOffProcDatas = 6 + (2 << 8),
            SimulationOffChannels = 6 + (3 << 8),
            PreSimulateParameter = 14 + (1 << 8),
            PreSimulateProcData = 7 + (2 << 8),
            PreSimulateChannel = 7 + (3 << 8),
            WriteSimulatedParameter = 18 + (1 << 8),
            WriteSimulatedProcData = 13 + (2 << 8),
            WriteSimulatedChannel = 13 + (3 << 8),
            MonitorOnParameter = 15 + (1 << 8),
            MonitorOnProcData = 15 + (2 << 8),
            MonitorOnChannel = 15 + (3 << 8),
            MonitorOffParameter = 16 + (1 << 8),
            MonitorOffProcData = 16 + (2 << 8),
            MonitorOffChannel = 16 + (3 << 8),
            UpdateMonitoredParameter = 17 + (1 << 8),
            UpdateMonitoredProcData = 17 + (2 << 8),
            UpdateMonitoredChannel = 17 + (3 << 8),

            /// <summary>
            /// The same kinds of services in classes 8 to 10, the classes GetFunctionClass returns
            /// for version 200 and above; for example, ReadDataObjectChn is 0x0a01.
            /// </summary>
            ReadDataObjectPrm = 1 + (8 << 8),   // Read parameter value
            ReadDataObjectPzd = 1 + (9 << 8),    // Read process data value
            ReadDataObjectChn = 1 + (10 << 8),    // Read channel value
            WriteDataObjectPrm = 2 + (8 << 8),
            ReadDataObjectHeaderPrm = 3 + (8 << 8),
            ReadDataObjectHeaderPzd = 3 + (9 << 8),
            ReadDataObjectHeaderChn = 3 + (10 << 8),
            ReadDataObjectDefPrm = 4 + (8 << 8),
            ReadDataObjectDefPzd = 4 + (9 << 8),
            ReadDataObjectDefChn = 4 + (10 << 8),
            SimulationOnDataObjectPrms = 8 + (8 << 8),
            SimulationOnDataObjectPzds = 8 + (9 << 8),
            SimulationOnDataObjectChns = 8 + (10 << 8),
            SimulationOffDataObjectPrms = 9 + (8 << 8),
            SimulationOffDataObjectPzds = 9 + (9 << 8),
            SimulationOffDataObjectChns = 9 + (10 << 8),
            PreSimulateDataObjectPrm = 6 + (8 << 8),
            PreSimulateDataObjectPzd = 6 + (9 << 8),
            PreSimulateDataObjectChn = 6 + (10 << 8),
            PreSimulateOffDataObjectPrm = 15 + (8 << 8),
            PreSimulateOffDataObjectPzd = 15 + (9 << 8),
            PreSimulateOffDataObjectChn = 15 + (10 << 8),
            WriteSimulatedDataObjectPrm = 7 + (8 << 8),
            WriteSimulatedDataObjectPzd = 7 + (9 << 8),
            WriteSimulatedDataObjectChn = 7 + (10 << 8),
            MonitorOnDataObjectPrm = 10 + (8 << 8),
            MonitorOnDataObjectPzd = 10 + (9 << 8),
            MonitorOnDataObjectChn = 10 + (10 << 8),
            MonitorOffDataObjectPrm = 11 + (8 << 8),
            MonitorOffDataObjectPzd = 11 + (9 << 8),
            MonitorOffDataObjectChn = 11 + (10 << 8),
            UpdateMonitoredDataObjectPrm = 12 + (8 << 8),
            UpdateMonitoredDataObjectPzd = 12 + (9 << 8),
            UpdateMonitoredDataObjectChn = 12 + (10 << 8),

            /// <summary>
            /// Not every member has a ServiceIdContexts entry; MoveOpenSave and MoveCloseSave, for
            /// instance, become None when assigned to AlriniaServiceId.
            /// </summary>
            ReadUserLevel = 1 + (5 << 8),
            WriteUserLevel = 2 + (5 << 8),
            ResetUserLevel = 3 + (5 << 8),
            MoveRequest = 1 + (4 << 8),
            MoveGetStatus = 2 + (4 << 8),
            MoveRelease = 3 + (4 << 8),
            MoveOpen = 4 + (4 << 8),
            MoveClose = 5 + (4 << 8),
            MoveStop = 6 + (4 << 8),
            MoveReset = 7 + (4 << 8),
            MoveOpenSave = 8 + (4 << 8),
            MoveCloseSave = 9 + (4 << 8),

            WriteObexFtp = 1 + (6 << 8),
            WriteSrvRtc = 1 + (7 << 8),
            ReadSrvRtc = 2 + (7 << 8),
            WriteSrvReset = 3 + (7 << 8),
            ChkCan = 4 + (7 << 8),
            ChkBus1 = 7 + (7 << 8),
            SaveLogFile = 8 + (7 << 8),
            ChkBus2 = 9 + (7 << 8),
            WriteSrvCopyDownload = 10 + (7 << 8),
            WriteFunctionBlockReset = 12 + (7 << 8),
            ChangeUserLevelPw = 4 + (5 << 8),
            ValidateUserLevel = 5 + (5 << 8),
            ValidateParameter = 6 + (5 << 8),
            WriteKeepAliveStart = 13 + (7 << 8),
            WriteKeepAliveStop = 14 + (7 << 8),
            ReadPending = 15 + (7 << 8),
            WriteDummy = 16 + (7 << 8),

            // File Transfer Service (FTP):
            WriteFileHeader = 1 + (12 << 8),
            WriteFileData = 2 + (12 << 8),
            ReadFileHeader = 3 + (12 << 8),
            ReadFileData = 4 + (12 << 8),
            WriteDeleteFile = 5 + (12 << 8),
            WriteCreateDir = 6 + (12 << 8),
            WriteDeleteDir = 7 + (12 << 8),
            ReadDirInfo = 9 + (12 << 8),
            WriteFileAbort = 0xa + (12 << 8),
            ReadFileCrc = 0xc + (12 << 8),

            ReadDataObjectBlock = 1 + (11 << 8),
            WriteDataObjectBlock = 2 + (11 << 8),
            WriteMonitorDataObjectBlock = 3 + (11 << 8),
            WriteSimulateDataObjectBlock = 4 + (11 << 8),
            WriteBlockAbort = 5 + (11 << 8),

            /// <summary>
            /// Class 0xfe is one of the two class values above 12 that AnalyseProtobufStream
            /// accepts. ReadOnly (0xf0f0) has no table entry, so it becomes None on assignment.
            /// </summary>
            ReadProtocolVersion     = 1 + (0xfe << 8),
            ReadOnly                = 0xf0f0,
        }
    }
}
