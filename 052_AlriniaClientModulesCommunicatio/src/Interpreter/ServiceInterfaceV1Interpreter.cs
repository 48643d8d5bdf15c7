/*
 * Builds request payloads for a controller service interface at protocol version 100, and turns
 * received frames back into response objects. Each GetPayload override produces the body for one
 * request kind. Most bodies are a data-object id number between fixed zero bytes; a few return
 * null or pass caller data through unchanged. CreateResponse reads the service-id bytes of an
 * incoming frame and looks up that service's context in the shared static table. It uses the
 * context's result, status, object-id and value positions to fill a ResponseInfo. CalcResponse
 * then folds some services' raw values into ResponseInfoMisc, and GetResponse builds the object
 * that is returned.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Interpreter
{
    /// <summary>
    /// Handles com. interface requests
    /// </summary>
    public class ServiceInterfaceV1Interpreter : ServiceInterfaceInterpreter
    {
        /// <summary>
        /// Protocol version this interpreter reports; the setter is protected, so only this class
        /// or a subclass can change it after construction.
        /// </summary>
        protected override int ProtocolVersion { get; set; } = 100;

        /// <summary>
        /// Function class for reading data objects from controller
        /// </summary>
        protected override byte fcoDoRead { get; } = 1;

        /// <summary>
        /// Function class for writing data objects to the controller
        /// </summary>
        protected override byte fcoDoWrite { get; } = 2;

        /// <summary>
        /// The remaining function-class bytes override the base class's abstract members with fixed
        /// values; they are read by code outside this class, so changing one changes what the
        /// controller is asked to do for that operation.
        /// </summary>
        protected override byte fcoDoMonActive { get; } = 15;

        protected override byte fcoDoMonDeactive { get; } = 16;

        protected override byte fcoGlobSimPrm { get; } = 12;

        protected override byte fcoGlobSim { get; } = 5;

        protected override byte fcoLocPreSimPrm { get; } = 14;

        protected override byte fcoLocPreSim { get; } = 7;

        protected override byte fcoLocPreSimOff { get; } = 7;

        protected override byte fcoLocSimPrm { get; } = 18;

        protected override byte fcoLocSim { get; } = 13;


        /// <summary>
        /// Compared against the second byte of a response (data[1]), not against the service-id
        /// bytes data[2] and data[3] that CreateResponse decodes afterwards.
        /// </summary>
        private const int VALUE_SERVICE_ID_PENDING = 0x33;

        /// <summary>
        /// We rebuild the original defined Service Interface From 91379 PDF
        /// from RENLANIX used Service ID.
        /// In original Service Interface, several Service IDs use different sizes of Values
        /// So with this static object, we can rebuild that. All Service IDs which has several
        /// different sizes of Values are rebuild
        /// </summary>
        public static int DTypeAny = 99;

        /// <summary>
        /// specific data type for acyclicread/write masdef and daylogger
        /// </summary>
        public static int DTypeDataDef = 98;

        /// <summary>
        /// DTypeDoVersion, DTypeDoCount and DTypeProtocolVer are further markers of the same kind
        /// as DTypeAny. They are used as ReqVal special types in the ReadDoInfo and ProtocolVer
        /// entries below. Only DTypeAny is tested by name in CreateResponse, so values with these
        /// markers are sized by their own ReqVal length.
        /// </summary>
        public static int DTypeDoVersion = 97;

        public static int DTypeDoCount = 96;

        public static int DTypeProtocolVer = 95;

        /// <summary>
        /// Per-service layout table shared by all instances and only read, through TryGetValue in
        /// CreateResponse. Each context supplies the ResultIndex, ResultOk, StatusIndex,
        /// ObjectIdIndex and Values that CreateResponse applies to a frame. Indices count from the
        /// start of the full frame, three bytes before data[0]. Keys must stay unique: a duplicate
        /// key in this initializer throws when the type is initialized. Any service id that can
        /// arrive in a response needs an entry, or CreateResponse throws.
        /// </summary>
        private static readonly Dictionary<ServiceIdent, ServiceIdContext> _serviceIdContexts = new Dictionary<ServiceIdent, ServiceIdContext>
        {
            { ServiceIdent.ReadDoStr,             new ServiceIdContext(ServiceIdent.ReadDoStr, 13, 0, 0, 128, DataObjectIdType.DO, 9, new ReqVal(DTypeAny, 14)) },
            { ServiceIdent.ReadLdcStr,            new ServiceIdContext(ServiceIdent.ReadLdcStr, 13, 170, 14, 128, DataObjectIdType.LDC, 9, new ReqVal(DTypeAny, 15)) },
            { ServiceIdent.ReadFlowCtrlStr,       new ServiceIdContext(ServiceIdent.ReadFlowCtrlStr, 13, 170, 14, 128, DataObjectIdType.FC, 9, new ReqVal(DTypeAny, 15)) },
            { ServiceIdent.ReadDoMetaStr,         new ServiceIdContext(ServiceIdent.ReadDoMetaStr, 13, 0, 0, 0, DataObjectIdType.DO, 9) },
            { ServiceIdent.ReadDoLimits,          new ServiceIdContext(ServiceIdent.ReadDoLimits, 7, 0, 0, 128, DataObjectIdType.DO, 0, new ReqVal(ProtocolDataType.U16, 9), new ReqVal(ProtocolDataType.U16, 11), new ReqVal(ProtocolDataType.U16, 13), new ReqVal(ProtocolDataType.U16, 15)) },
            { ServiceIdent.ReadLdcLimits,         new ServiceIdContext(ServiceIdent.ReadLdcLimits, 7, 0, 0, 128, DataObjectIdType.LDC, 0, new ReqVal(ProtocolDataType.U16, 9), new ReqVal(ProtocolDataType.U16, 11), new ReqVal(ProtocolDataType.U16, 13)) },
            { ServiceIdent.ReadFlowCtrlLimits,    new ServiceIdContext(ServiceIdent.ReadFlowCtrlLimits, 7, 0, 0, 128, DataObjectIdType.FC, 0, new ReqVal(ProtocolDataType.U16, 9), new ReqVal(ProtocolDataType.U16, 11), new ReqVal(ProtocolDataType.U16, 13)) },
            { ServiceIdent.ReadDoPreSimLimits,    new ServiceIdContext(ServiceIdent.ReadDoPreSimLimits, 7, 170, 0, 128, DataObjectIdType.DO, 0) },
            { ServiceIdent.ReadLdcPreSimLimits,   new ServiceIdContext(ServiceIdent.ReadLdcPreSimLimits, 7, 170, 0, 128, DataObjectIdType.LDC, 0) },
            { ServiceIdent.ReadFlowCtrlPreSimLimits,     new ServiceIdContext(ServiceIdent.ReadFlowCtrlPreSimLimits, 7, 170, 0, 128, DataObjectIdType.FC, 0) },
            { ServiceIdent.ReadDoGlobSimLimits,   new ServiceIdContext(ServiceIdent.ReadDoGlobSimLimits, 7, 170, 0, 128, DataObjectIdType.DO, 0) },
            { ServiceIdent.ReadLdcGlobSimLimits,  new ServiceIdContext(ServiceIdent.ReadLdcGlobSimLimits, 7, 170, 0, 128, DataObjectIdType.LDC, 0) },
            { ServiceIdent.ReadFlowCtrlGlobSimLimits,    new ServiceIdContext(ServiceIdent.ReadFlowCtrlGlobSimLimits, 7, 170, 0, 128, DataObjectIdType.FC, 0) },
            { ServiceIdent.ReadDoLimitsMeta,      new ServiceIdContext(ServiceIdent.ReadDoLimitsMeta, 11, 170, 0, 128, DataObjectIdType.DO, 7) },
            { ServiceIdent.ReadLdcLimitsMeta,     new ServiceIdContext(ServiceIdent.ReadLdcLimitsMeta, 11, 170, 0, 128, DataObjectIdType.LDC, 7) },
            { ServiceIdent.ReadFlowCtrlLimitsMeta,       new ServiceIdContext(ServiceIdent.ReadFlowCtrlLimitsMeta, 11, 170, 0, 128, DataObjectIdType.FC, 7) },
            { ServiceIdent.ReadDoPreSimLimitsMeta,        new ServiceIdContext(ServiceIdent.ReadDoPreSimLimitsMeta, 11, 170, 0, 128, DataObjectIdType.DO, 7) },
            { ServiceIdent.ReadLdcPreSimLimitsMeta,       new ServiceIdContext(ServiceIdent.ReadLdcPreSimLimitsMeta, 11, 170, 0, 128, DataObjectIdType.LDC, 7) },
            { ServiceIdent.ReadFlowCtrlPreSimLimitsMeta,         new ServiceIdContext(ServiceIdent.ReadFlowCtrlPreSimLimitsMeta, 11, 170, 0, 128, DataObjectIdType.FC, 7) },
            { ServiceIdent.ReadDoGlobSimLimitsMeta,       new ServiceIdContext(ServiceIdent.ReadDoGlobSimLimitsMeta, 11, 170, 0, 128, DataObjectIdType.DO, 7) },
            { ServiceIdent.ReadLdcGlobSimLimitsMeta,      new ServiceIdContext(ServiceIdent.ReadLdcGlobSimLimitsMeta, 11, 170, 0, 128, DataObjectIdType.LDC, 7) },
            { ServiceIdent.ReadFlowCtrlGlobSimLimitsMeta,        new ServiceIdContext(ServiceIdent.ReadFlowCtrlGlobSimLimitsMeta, 11, 170, 0, 128, DataObjectIdType.FC, 7) },
            { ServiceIdent.ReadDoLocSimLimitsMeta,        new ServiceIdContext(ServiceIdent.ReadDoLocSimLimitsMeta, 11, 170, 0, 128, DataObjectIdType.DO, 7) },
            { ServiceIdent.ReadLdcLocSimLimitsMeta,       new ServiceIdContext(ServiceIdent.ReadLdcLocSimLimitsMeta, 11, 170, 0, 128, DataObjectIdType.LDC, 7) },
            { ServiceIdent.ReadFlowCtrlLocSimLimitsMeta,         new ServiceIdContext(ServiceIdent.ReadFlowCtrlLocSimLimitsMeta, 11, 170, 0, 128, DataObjectIdType.FC, 7) },
            { ServiceIdent.ReadAllLimits,         new ServiceIdContext(ServiceIdent.ReadAllLimits, 0, 0, -3, 128, DataObjectIdType.DO, 7, new ReqVal(DTypeAny, 11)) },
            { ServiceIdent.ReadAllLdcLimits,      new ServiceIdContext(ServiceIdent.ReadAllLdcLimits, 0, 0, -3, 128, DataObjectIdType.LDC, 7, new ReqVal(DTypeAny, 11)) },
            { ServiceIdent.ReadAllFlowCtrlLimits,        new ServiceIdContext(ServiceIdent.ReadAllFlowCtrlLimits, 0, 0, -3, 128, DataObjectIdType.FC, 7, new ReqVal(DTypeAny, 11)) },
            { ServiceIdent.ReadTorqueVES,         new ServiceIdContext(ServiceIdent.ReadTorqueVES, 0, 0, 0, 0, new ReqVal(DTypeAny, 7)) },
            { ServiceIdent.ReadDoStatus,          new ServiceIdContext(ServiceIdent.ReadDoStatus, 7, 170, 10, 128, DataObjectIdType.DO, 8, new ReqVal(DTypeAny, 11)) },
            { ServiceIdent.ReadLdcStatus,         new ServiceIdContext(ServiceIdent.ReadLdcStatus, 7, 170, 10, 128, DataObjectIdType.LDC, 8, new ReqVal(DTypeAny, 11)) },
            { ServiceIdent.ReadFlowCtrlStatus,    new ServiceIdContext(ServiceIdent.ReadFlowCtrlStatus, 7, 170, 10, 128, DataObjectIdType.FC, 8, new ReqVal(DTypeAny, 11)) },
            { ServiceIdent.ReadDoStatusMeta,      new ServiceIdContext(ServiceIdent.ReadDoStatusMeta, 7, 170, 10, 128, DataObjectIdType.DO, 8) },
            { ServiceIdent.ReadDoInfo,            new ServiceIdContext(ServiceIdent.ReadDoInfo, 7, 0, 0, 128, DataObjectIdType.DO, 0, new ReqVal(DTypeDoVersion, 0), new ReqVal(DTypeDoCount, 0)) },
            { ServiceIdent.ReadDoMeasurements,    new ServiceIdContext(ServiceIdent.ReadDoMeasurements, 7, 170, 0, 128, DataObjectIdType.DO, 0) },
            { ServiceIdent.ReadLdcMeasurements,   new ServiceIdContext(ServiceIdent.ReadLdcMeasurements, 7, 170, 0, 128, DataObjectIdType.LDC, 0) },
            { ServiceIdent.ReadFlowCtrlMeasurements,     new ServiceIdContext(ServiceIdent.ReadFlowCtrlMeasurements, 7, 170, 0, 128, DataObjectIdType.FC, 0) },
            { ServiceIdent.ReadDoMeasurementsMeta,        new ServiceIdContext(ServiceIdent.ReadDoMeasurementsMeta, 7, 170, 0, 128, DataObjectIdType.DO, 0) },
            { ServiceIdent.ReadLdcMeasurementsMeta,       new ServiceIdContext(ServiceIdent.ReadLdcMeasurementsMeta, 7, 170, 0, 128, DataObjectIdType.LDC, 0) },
            { ServiceIdent.ReadFlowCtrlMeasurementsMeta,         new ServiceIdContext(ServiceIdent.ReadFlowCtrlMeasurementsMeta, 7, 170, 0, 128, DataObjectIdType.FC, 0) },
            { ServiceIdent.ReadDoAnalog,          new ServiceIdContext(ServiceIdent.ReadDoAnalog, 7, 170, 0, 128, DataObjectIdType.DO, 8) },
            { ServiceIdent.ReadLdcAnalog,         new ServiceIdContext(ServiceIdent.ReadLdcAnalog, 7, 170, 0, 128, DataObjectIdType.LDC, 8) },
            { ServiceIdent.ReadFlowCtrlAnalog,           new ServiceIdContext(ServiceIdent.ReadFlowCtrlAnalog, 7, 170, 0, 128, DataObjectIdType.FC, 8) },
            { ServiceIdent.ReadDoSwitch,          new ServiceIdContext(ServiceIdent.ReadDoSwitch, 7, 170, 0, 128, DataObjectIdType.DO, 8) },
            { ServiceIdent.ReadLdcSwitch,         new ServiceIdContext(ServiceIdent.ReadLdcSwitch, 7, 170, 0, 128, DataObjectIdType.LDC, 8) },
            { ServiceIdent.ReadFlowCtrlSwitch,           new ServiceIdContext(ServiceIdent.ReadFlowCtrlSwitch, 7, 170, 0, 128, DataObjectIdType.FC, 8) },
            { ServiceIdent.ReadDoAnalogMeta,      new ServiceIdContext(ServiceIdent.ReadDoAnalogMeta, 7, 170, 0, 128, DataObjectIdType.DO, 8) },
            { ServiceIdent.ReadLdcAnalogMeta,     new ServiceIdContext(ServiceIdent.ReadLdcAnalogMeta, 7, 170, 0, 128, DataObjectIdType.LDC, 8) },
            { ServiceIdent.ReadFlowCtrlAnalogMeta,       new ServiceIdContext(ServiceIdent.ReadFlowCtrlAnalogMeta, 7, 170, 0, 128, DataObjectIdType.FC, 8) },
            { ServiceIdent.ReadDoSwitchMeta,      new ServiceIdContext(ServiceIdent.ReadDoAnalogMeta, 7, 170, 0, 128, DataObjectIdType.DO, 8) },
            { ServiceIdent.ReadAllMeasurements,   new ServiceIdContext(ServiceIdent.ReadAllMeasurements, 0, 0, 9, 128, DataObjectIdType.DO, 7, new ReqVal(DTypeAny, 10)) },
            { ServiceIdent.ReadAllLdcMeasurements,new ServiceIdContext(ServiceIdent.ReadAllLdcMeasurements, 0, 0, 9, 128, DataObjectIdType.LDC, 7, new ReqVal(DTypeAny, 10)) },
            { ServiceIdent.ReadAllFlowCtrlMeasurements,  new ServiceIdContext(ServiceIdent.ReadAllFlowCtrlMeasurements, 0, 0, 9, 128, DataObjectIdType.FC, 7, new ReqVal(DTypeAny, 10)) },
            { ServiceIdent.ReadUserLevelState,    new ServiceIdContext(ServiceIdent.ReadUserLevelState, 8, 170, 0, 128, new ReqVal(ProtocolDataType.U8, 7)) },
            { ServiceIdent.ReadSrvLanguageState,  new ServiceIdContext(ServiceIdent.ReadSrvLanguageState, 8, 170, 0, 128, new ReqVal(ProtocolDataType.U8, 7)) },
            { ServiceIdent.ReadSrvLanguageStateSet,       new ServiceIdContext(ServiceIdent.ReadSrvLanguageStateSet, 8, 170, 0, 128, new ReqVal(ProtocolDataType.U8, 7)) },
            { ServiceIdent.ReadEvents,            new ServiceIdContext(ServiceIdent.ReadEvents, 8, 170, 0, 128, new ReqVal(ProtocolDataType.U8, 7)) },
            { ServiceIdent.ReadLdcEvents,         new ServiceIdContext(ServiceIdent.ReadLdcEvents, 8, 170, 0, 128, new ReqVal(ProtocolDataType.U8, 7)) },
            { ServiceIdent.ReadFlowCtrlEvents,           new ServiceIdContext(ServiceIdent.ReadFlowCtrlEvents, 8, 170, 0, 128, new ReqVal(ProtocolDataType.U8, 7)) },
            { ServiceIdent.ReadDoEventMasks,      new ServiceIdContext(ServiceIdent.ReadDoEventMasks, 8, 170, 0, 128, new ReqVal(ProtocolDataType.U8, 7)) },
            { ServiceIdent.ReadLdcEventMasks,     new ServiceIdContext(ServiceIdent.ReadLdcEventMasks, 8, 170, 0, 128, new ReqVal(ProtocolDataType.U8, 7)) },
            { ServiceIdent.ReadFlowCtrlEventMasks,       new ServiceIdContext(ServiceIdent.ReadFlowCtrlEventMasks, 8, 170, 0, 128, new ReqVal(ProtocolDataType.U8, 7)) },
            { ServiceIdent.ReadDoStates,          new ServiceIdContext(ServiceIdent.ReadDoStates, 7, 170, 0, 128) },
            { ServiceIdent.ReadSrvRtc,            new ServiceIdContext(ServiceIdent.ReadSrvRtc, 0, 0, 0, 128, new ReqVal(ProtocolDataType.U8, 7), new ReqVal(ProtocolDataType.U8, 8), new ReqVal(ProtocolDataType.U8, 9), new ReqVal(ProtocolDataType.U8, 10), new ReqVal(ProtocolDataType.U8, 11), new ReqVal(ProtocolDataType.U8, 12), new ReqVal(ProtocolDataType.U16, 13)) },
            { ServiceIdent.ReadLanguages,         new ServiceIdContext(ServiceIdent.ReadLanguages, 7, 170, 0, 128) },
            { ServiceIdent.ReadIdentNr,           new ServiceIdContext(ServiceIdent.ReadIdentNr, 7, 170, 0, 128) },
            { ServiceIdent.ReadCommunicationMode,           new ServiceIdContext(ServiceIdent.ReadCommunicationMode, 7, 170, 0, 128) },
            { ServiceIdent.ReadVersion,           new ServiceIdContext(ServiceIdent.ReadVersion, 8, 170, 0, 128, new ReqVal(ProtocolDataType.U8, 7)) },
            { ServiceIdent.ServiceError,          new ServiceIdContext(ServiceIdent.ServiceError, 0, 0, 0, 128) },
            { ServiceIdent.ServiceErrorNotAvailable, new ServiceIdContext(ServiceIdent.ServiceErrorNotAvailable, 0, 0, 0, 128) },
            { ServiceIdent.TestReadDoMetaStrOb, new ServiceIdContext(ServiceIdent.TestReadDoMetaStrOb, -1, 0, 0, 0) },
            { ServiceIdent.TestReadDoMetaStrAufmod, new ServiceIdContext(ServiceIdent.TestReadDoMetaStrAufmod, 0, 0, 0, 0) },
            { ServiceIdent.TestReadDoMetaStrObE90, new ServiceIdContext(ServiceIdent.TestReadDoMetaStrOb, 0, 0, 0, 0) },
            { ServiceIdent.TestReadDoMetaStrAufmodE90, new ServiceIdContext(ServiceIdent.TestReadDoMetaStrAufmod, 0, 0, 0, 0) },
            { ServiceIdent.TestReadDoMetaMask, new ServiceIdContext(ServiceIdent.TestReadDoMetaMask, 0, 0, 0, 0) },
            { ServiceIdent.TestReadDoMetaStrAktorConfig, new ServiceIdContext(ServiceIdent.TestReadDoMetaStrAktorConfig, 0, 0, 0, 0) },
            { ServiceIdent.TestReadDoMetaStrAktorConfigMask, new ServiceIdContext(ServiceIdent.TestReadDoMetaStrAktorConfigMask, 0, 0, 0, 0) },
            { ServiceIdent.TestReadDoMetaDoConfigMask, new ServiceIdContext(ServiceIdent.TestReadDoMetaDoConfigMask, 0, 0, 0, 0) },
            { ServiceIdent.ProtocolVer, new ServiceIdContext(ServiceIdent.ProtocolVer, 0, 0, 0, 0, new ReqVal(DTypeProtocolVer, 0)) },
            { ServiceIdent.Unknown, new ServiceIdContext(ServiceIdent.Unknown, 0, 0, 0, 0) },
        };
        
        /// <summary>
        /// Read request body is six bytes, and only the two id bytes vary; mode, select, ident and
        /// user level are always sent as zero.
        /// </summary>
        protected override byte[] GetPayloadRequestReadDataObject(RequestReadDataObject request)
        {
            // The identifier is reduced to its number here, so the object type is not part of this
            // payload.
            int id = DataObjectInfo.GetIdNumber(request.Identifier);
            return new byte[]
            {
                0,                  // ModeByte
                0,                  // Select
                LO(id),             // IdLo 
                HI(id),             // IdHi
                0,                  // Ident
                0                   // User level
            };
        }

        /// <summary>
        /// Plain write: the same six-byte header as a read, then a status-control byte of 0, then
        /// the caller's value bytes in order.
        /// </summary>
        protected override byte[] GetPayloadRequestWriteDataObject(RequestWriteDataObject request)
        {
            List<byte> retVal = new List<byte>();

            int id = DataObjectInfo.GetIdNumber(request.Identifier);

            retVal.AddRange(new byte[]
            {
                0,                  // ModeByte
                0,                  // Select
                LO(id),             // IdLo 
                HI(id),             // IdHi
                0,                  // Ident
                0,                  // User level
                0,                  // status control
            });

            // The value is appended as given, with no length or type check, so the payload length
            // is 7 plus request.Value.Length.
            retVal.AddRange(request.Value);

            return retVal.ToArray();
        }

        /// <summary>
        /// Force write differs from the plain write only in the seventh byte, 0xAA instead of 0;
        /// everything else, including the appended value, is identical.
        /// </summary>
        protected override byte[] GetPayloadRequestForceWriteDataObject(RequestForceWriteDataObject request)
        {
            List<byte> retVal = new List<byte>();

            int id = DataObjectInfo.GetIdNumber(request.Identifier);

            retVal.AddRange(new byte[]
            {
                0,                  // ModeByte
                0,                  // Select
                LO(id),             // IdLo 
                HI(id),             // IdHi
                0,                  // Ident
                0,                  // User level
                0xAA, // status control
            });

            retVal.AddRange(request.Value);

            return retVal.ToArray();
        }

        /// <summary>
        /// Start and stop monitoring send the same four-byte body (id pair, ident, user level);
        /// nothing in the payload itself distinguishes start from stop.
        /// </summary>
        protected override byte[] GetPayloadRequestStartMonitoring(RequestStartMonitoring request)
        {
            int id = DataObjectInfo.GetIdNumber(request.Identifier);

            return new byte[]
            {
                LO(id),             // IdLo
                HI(id),             // IdHi
                0,                  // ident
                0,                  // user level

            };
        }

        /// <summary>
        /// Identical body to GetPayloadRequestStartMonitoring; a change to one layout probably
        /// belongs in both.
        /// </summary>
        protected override byte[] GetPayloadRequestStopMonitoring(RequestStopMonitoring request)
        {
            int id = DataObjectInfo.GetIdNumber(request.Identifier);

            return new byte[]
            {
                LO(id),             // IdLo
                HI(id),             // IdHi
                0,                  // ident
                0,                  // user level

            };
        }

        /// <summary>
        /// Local-simulation body starts with the same four bytes as the monitoring requests.
        /// </summary>
        protected override byte[] GetPayloadRequestLocalSimulation(RequestLocalSimulation request)
        {
            List<byte> retVal = new List<byte>();

            int id = DataObjectInfo.GetIdNumber(request.Identifier);

            retVal.AddRange(new byte[]
            {
                LO(id),             // IdLo
                HI(id),             // IdHi
                0,                  // ident
                0,                  // user level
            });

            // A pre-simulation request stops after the four header bytes; otherwise the status
            // byte and the value bytes follow, giving 5 plus Value.Length bytes.
            if (!request.IsPreSimulation)
            {
                retVal.Add(request.Status);

                retVal.AddRange(request.Value);
            }


            return retVal.ToArray();
        }

        /// <summary>
        /// Returns null rather than an empty array: this request carries no body.
        /// </summary>
        protected override byte[] GetPayloadRequestGetUserLevel(RequestGetUserLevel request)
        {
            return null;
        }

        /// <summary>
        /// Password is packed into exactly four bytes. Shorter passwords are zero-padded and longer
        /// ones are cut after the fourth character. A null or empty password sends four zero bytes;
        /// for example "ab" gives 0x61, 0x62, 0, 0.
        /// </summary>
        protected override byte[] GetPayloadRequestSetUserLevel(RequestSetUserLevel request)
        {
            byte[] pwd = new byte[4];
            if (!string.IsNullOrEmpty(request.Password))
            {
                char[] dataChars = request.Password.ToCharArray();
                for (int i = 0; i < pwd.Length && i < dataChars.Length; i++)
                {
                    // Each char is cast to byte, which in the default unchecked context keeps only
                    // the low 8 bits, so characters above U+00FF do not survive.
                    pwd[i] = (byte)dataChars[i];
                }
            }

            return new byte[]
            {
                request.UserLevel,  // User level
                pwd[0],             // Password 1
                pwd[1],             // Password 2
                pwd[2],             // Password 3
                pwd[3],             // Password 4
            };
        }

        /// <summary>
        /// No body, as for the get-user-level request.
        /// </summary>
        protected override byte[] GetPayloadRequestResetUserLevel(RequestResetUserLevel request)
        {
            return null;
        }

        /// <summary>
        /// Body is only the two bytes of FunctionBlockId, in the same LO-then-HI order used for
        /// data-object ids.
        /// </summary>
        protected override byte[] GetPayloadRequestResetFunctionBlock(RequestResetFunctionBlock request)
        {
            return new byte[]
            {
                LO(request.FunctionBlockId),

                HI(request.FunctionBlockId)
            };
        }

        /// <summary>
        /// RTC body is eight bytes in the order second, minute, hour, day, day of week, month, year
        /// pair. CalcResponse reads a ReadSrvRtc response back in the same field order. The
        /// DateTime is used as given, with no time-zone conversion. The day of week is the .NET
        /// DayOfWeek value, with Sunday as 0 and Saturday as 6.
        /// </summary>
        protected override byte[] GetPayloadRequestWriteRtc(RequestWriteRtc request)
        {
            DateTime rtcTime = request.RtcValue;

            return new byte[]
            {
                (byte) rtcTime.Second,                      // Seconds
                (byte) rtcTime.Minute,                      // Minutes
                (byte) rtcTime.Hour,                        // Hours
                (byte) rtcTime.Day,                         // Days
                (byte) rtcTime.DayOfWeek,                   // Day of Week
                (byte) rtcTime.Month,                       // Months
                LO(rtcTime.Year),     // Year Low Byte
                HI(rtcTime.Year)      // Year High Byte
            };
        }

        /// <summary>
        /// Directory listing and file read requests carry no body here.
        /// </summary>
        protected override byte[] GetPayloadRequestListDirectory(RequestListDirectory request)
        {
            return null;
        }

        protected override byte[] GetPayloadRequestReadFile(RequestReadFile request)
        {
            return null;
        }

        /// <summary>
        /// Returns the caller's array itself, not a copy, so later changes to request.Data are
        /// visible through the returned payload.
        /// </summary>
        protected override byte[] GetPayloadRequestObexFtp(RequestObexFtp request)
        {
            return request.Data;
        }

        /// <summary>
        /// Parses one received frame. data holds the frame without its first three bytes and
        /// without its two trailing CRC bytes. Table positions are converted by subtracting fixLen.
        /// The frame needs at least four bytes; shorter arrays throw IndexOutOfRangeException.
        /// Every path that does not throw reaches CalcResponse and GetResponse, except the early
        /// pending return.
        /// </summary>
        protected override Response CreateResponse(byte[] responseData)
        {
            byte[] data                 = responseData;

            // Offset between table positions and data indices: table position 13 is data[10].
            const int fixLen            = 3;

            // Full frame length, including the two CRC bytes after the data; a 20-byte data array
            // gives expLen 25. Bound checks below compare table positions against this value.
            int expLen                  = fixLen/* length of service id + reserved */ + data.Length + 2/* length of crc */;
            byte srvH                   = 0;
            byte srvL                   = 0;
            ServiceIdent srvId;
            bool otherError             = false;
            ResponseInfo info           = new ResponseInfo();


            // busy
            if (data[1] == VALUE_SERVICE_ID_PENDING /* 0x33 */)
            {
                // A pending marker short-circuits the parse before the service id is read or
                // looked up, so pending frames need no table entry.
                ResponsePending pendingResponse = new ResponsePending();

                return pendingResponse;
            }

            
            // The service id is data[2] as the high byte and data[3] as the low byte; 0xFF and
            // 0x02 combine to 0xFF02.
            srvH  = data[2];
            srvL  = data[3];
            srvId = (ServiceIdent)(srvH << 8 | srvL);

            

            ServiceIdContext ctx;
            // An id with no table entry throws here. The lookup comes before the 0xFF test, so
            // error ids reach the error branch only if they are in the table too.
            if (!_serviceIdContexts.TryGetValue(srvId, out ctx))
            {
                throw new Exception(string.Format("ServiceId not found: 0x{0:X4}", srvId));
            }

            
            // High byte 0xFF marks an error response. Only ErrorId is set in this branch: no
            // result, status, object id or values are read from such a frame.
            if (srvH == 255 /* 0xFF */)
            {
                if (srvL == 2 /*In ServiceError on ResponseFrame bit means Not Available !!!*/)
                {
                    info.ErrorId = CommunicationError.ErrorResponseNotAvailable;/*not available*/
                }
                else
                {
                    info.ErrorId = CommunicationError.ErrorResponseOnRequest;/*invalid*/
                }
            }
            else
            {
                // A ResultIndex of zero means this service has no result byte, and the check is
                // skipped.
                if (ctx.ResultIndex > 0)
                {
                    // A result position at or beyond the frame length ends parsing. Status, object
                    // id and values are then left unset, and only CalcResponse and GetResponse
                    // still run.
                    if (ctx.ResultIndex >= expLen)
                    {
                        info.ErrorId = CommunicationError.ErrorResponseLenMismatch;
                        goto processingDone;
                    }

                    // Example: ResultIndex 13 reads data[10].
                    info.Result = data[ctx.ResultIndex - fixLen];

                    // A result that differs from the expected value sets an error but does not
                    // stop parsing. otherError then suppresses the status checks below, while
                    // status, object id and values are still copied.
                    if (info.Result != ctx.ResultOk)
                    {
                        info.ErrorId = CommunicationError.ErrorResponseResult;
                        otherError = true;
                    }
                }


                // Positive StatusIndex is an absolute frame position, like ResultIndex.
                if (ctx.StatusIndex > 0)
                {
                    // The status bound check runs only when the result was accepted.
                    if (!otherError)
                    {
                        if (ctx.StatusIndex >= expLen)
                        {
                            info.ErrorId = CommunicationError.ErrorResponseStatus;
                            goto processingDone;
                        }
                    }

                    // The status byte is stored even after a result error so the caller can still
                    // see it.
                    info.Status = data[ctx.StatusIndex - fixLen];
                    
                    if (!otherError)
                    {
                        // Only bit 7 (128) is tested. When it is clear, the response gets a
                        // warning rather than an error, so it is still treated as parsed.
                        if ((info.Status & 128) != 128)
                        {
                            info.WarningId = CommunicationError.ErrorResponseStatus;
                        }
                    }
                }

                // A negative StatusIndex counts back from the end of the frame: data index
                // data.Length + 2 + StatusIndex equals frame position expLen + StatusIndex.
                if (ctx.StatusIndex < 0)
                {
                    if (!otherError)
                    {
                        if (ctx.StatusIndex < 0)
                        {
                            if ((-ctx.StatusIndex) >= expLen)
                            {
                                info.ErrorId = CommunicationError.ErrorResponseStatus;
                                goto processingDone;
                            }
                        }
                    }

                    // Example: StatusIndex -3 with 20 data bytes reads data[19], the last byte
                    // before the CRC.
                    info.Status = data[data.Length + 2 + ctx.StatusIndex];
                    
                    if (!otherError)
                    {
                        if ((info.Status & 128) != 128)
                        {
                            info.WarningId = CommunicationError.ErrorResponseStatus;
                        }
                    }
                }

                // When the service carries an object id, a ResponseReadDataObject is attached so
                // callers get the identifier, status, result and first value in one object.
                if (ctx.ObjectIdIndex > 0)
                {
                    if (ctx.ObjectIdIndex >= expLen)
                    {
                        info.ErrorId = CommunicationError.ErrorResponseLenMismatch;
                        goto processingDone;
                    }

                    if (info.dataObject == null)
                    {
                        info.dataObject = new ResponseReadDataObject();
                    }

                    // The object type comes from the service's high byte, not from the frame body,
                    // and the id number is read from two bytes starting at ObjectIdIndex - 3.
                    info.dataObject.Identifier = DataObjectInfo.CreateIdentifier(
                        GetObjectType(srvH), U16(data, ctx.ObjectIdIndex - fixLen));

                    // Status and Result are copied as they stand at this point. If this service
                    // has no status or result position, they keep the values a new ResponseInfo
                    // starts with.
                    info.dataObject.StatusByte = info.Status;
                    info.dataObject.ResultByte = info.Result;
                }

                // Values are extracted even after a result error, in table order, so
                // info.Values[i] corresponds to ctx.Values[i].
                if (ctx.Values != null)
                {
                    foreach (ReqVal item in ctx.Values)
                    {
                        ProtocolDataType t = item.Type;
                        int len = item.Length;

                        // DTypeAny values run from their position to the end of the data, so their
                        // length depends on the frame. Example: 20 data bytes give expLen 25, and
                        // Index 14 yields 9 bytes, data[11] to data[19].
                        if (t == ProtocolDataType.None && item.SpecialType == DTypeAny)
                        {
                            // Remark: 2 Bytes at end for CRC excluded in following calculation
                            len = expLen - item.Index - 2;

                            // With a status byte counted from the end, that byte is cut off the
                            // open-ended value. StatusIndex -3 adds -1, so the example above
                            // yields 8 bytes and data[19] stays with the status.
                            if (ctx.StatusIndex < 0)
                            {
                                len += ctx.StatusIndex + 2;
                            }
                        }

                        // A zero length still produces an entry (an empty array), which keeps
                        // value positions aligned with the table.
                        byte[] val = new byte[len];

                        // The other special types (data-object version and count, protocol
                        // version) have no frame position or length, so their value stays empty.
                        if (len > 0)
                        {
                            System.Array.Copy(data, item.Index - fixLen, val, 0, len);
                        }

                        // Values is created lazily, so a service without ReqVal entries leaves it
                        // as it was.
                        if (info.Values == null)
                        {
                            info.Values = new List<byte[]>();
                        }

                        info.Values.Add(val);
                    }

                    // Only the first extracted value becomes the data object's Value; any further
                    // values stay in info.Values only.
                    if (info.dataObject != null)
                    {
                        if (info.Values?.Count > 0 && info.dataObject != null)
                        {
                            info.dataObject.Value = info.Values[0];
                        }
                    }
                }
            }

            // Every early exit above jumps here, so CalcResponse and GetResponse also run for
            // length and status failures. They run with whatever fields were set before the jump.
            processingDone:

            CalcResponse(srvId, info);

            // GetResponse builds the returned object from the service id and the filled
            // ResponseInfo.
            return GetResponse(srvId, info);
        }

        /// <summary>
        /// Post-processes a few services whose raw byte values are replaced by typed data in
        /// InfoMisc. The original Values list is then set to null, so consumers of these services
        /// must read InfoMisc instead. Other service ids pass through unchanged.
        /// </summary>
        private void CalcResponse(ServiceIdent srvId, ResponseInfo info)
        {
            switch (srvId)
            {
                case ServiceIdent.ReadUserLevelState:
                case ServiceIdent.ReadSrvLanguageState:
                case ServiceIdent.ReadSrvLanguageStateSet:

                    // All three services store their single byte in InfoMisc.UserLevel, including
                    // the two language-state services. Without at least one value, for example
                    // after an error response, InfoMisc stays unset.
                    if (info.ValuesCount >= 1)
                    {
                        List<byte[]> values = info.Values;

                        info.InfoMisc               = new ResponseInfoMisc();

                        // Only the first byte of the first value is used; any further bytes of
                        // that value are ignored.
                        info.InfoMisc.UserLevel     = values[0][0];

                        info.Values.Clear();
                        info.Values = null;
                    }

                    break;

                case ServiceIdent.ReadSrvRtc:
                    {
                        // Needs all seven values of the ReadSrvRtc entry; fewer leaves InfoMisc
                        // unset and Values untouched.
                        if (info.ValuesCount >= 7)
                        {
                            List<byte[]> values = info.Values;

                            // values[4], the day of week, is not used because DateTime derives it
                            // from the date. Out-of-range fields, such as month 0, make this
                            // constructor throw ArgumentOutOfRangeException. The resulting
                            // DateTime has unspecified Kind.
                            DateTime rtc =
                                new DateTime(U16(values[6], 0), // Year
                                U16(values[5], 0), // Month
                                U16(values[3], 0), // Day
                                U16(values[2], 0), // Hour
                                U16(values[1], 0), // Minutes
                                U16(values[0], 0)); // Seconds

                            // Values is cleared and nulled only after the DateTime was built, so a
                            // throwing constructor leaves the raw values in place.
                            info.Values.Clear();
                            info.Values = null;

                            info.InfoMisc               = new ResponseInfoMisc();
                            
                            info.InfoMisc.Time          = rtc;
                        }
                    }
                    break;
            }

        }


        /// <summary>
        /// Maps the object-id type to a function-class byte: DO gives 1, LDC gives 2 and FC gives
        /// 3.
        /// </summary>
        protected override byte GetFunctionClass(DataObjectIdType dataObjectIdType)
        {
            switch (dataObjectIdType)
            {
                case DataObjectIdType.DO:
                    return 1;

                case DataObjectIdType.LDC:
                    return 2;

                case DataObjectIdType.FC:
                    return 3;
            }

            // Any other DataObjectIdType value falls through to 0.
            return 0;
        }
    }
}
