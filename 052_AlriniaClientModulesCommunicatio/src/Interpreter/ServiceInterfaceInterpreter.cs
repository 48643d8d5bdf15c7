/*
 * Turns request objects into byte telegrams and turns received telegrams back into response
 * objects for a service-interface protocol. This abstract base leaves the protocol details to
 * subclasses, which supply them through the virtual function-code properties, GetFunctionClass,
 * the GetPayload hooks and CreateResponse. On the way out, Encode picks a handle from the caller's
 * preferred id or from a rolling counter and stores it on the request. CreateRequest then matches
 * the exact runtime type to one CreateRequest builder. Each builder chooses a service identifier
 * and asks its payload hook for the body, and CreatePreTelegram writes the header and appends the
 * payload. On the way in, Decode hands the bytes to CreateResponse and stamps the first byte onto
 * the result as its ResponseId.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Interpreter
{
    /// <summary>
    /// Service interface interpreter. Encodes and decodes service interface telegrams.
    /// </summary>
    public abstract class ServiceInterfaceInterpreter
    {
        /// <summary>
        /// Shifting by zero leaves the value at 0x80, so only the top bit (bit 7) of the byte is
        /// set.
        /// </summary>
        public const byte STATUS_GOOD_VALUE = (0x80 << 0);


        /// <summary>
        /// These offsets match the layout CreatePreTelegram writes: the handle is at index 0, the
        /// fixed byte at index 1, the high service byte (the function class) at index 2 and the low
        /// service byte (the function code) at index 3.
        /// </summary>
        protected const int INDEX_SERVICE_ID = 1;
        protected const int INDEX_FCL = 2;
        protected const int INDEX_FCO = 3;
        protected const int NUMBER_OF_HEADER_BYTES = 3;
        protected const int NUMBER_OF_CRC_BYTES = 2;
        
        /// <summary>
        /// Starts at 0 and changes only through IncrementHandleId, so the first handle assigned by
        /// the counter is 1. The value persists across Encode calls on the same instance.
        /// </summary>
        private int _handleId;
        /// <summary>
        /// Counter handles run from 1 to HandleIdMax. With the defaults, the reserved values 251
        /// and 252 lie just past that range, so a counter handle never equals PendingHandleId or
        /// KeepAliveHandleId. These are fields rather than constants, so a subclass can change
        /// them.
        /// </summary>
        protected int HandleIdMax = 250;
        protected int PendingHandleId = 251;
        protected int KeepAliveHandleId = 252;
        protected virtual int ProtocolVersion { get; set; }

        protected ServiceInterfaceInterpreter()
        {
        }

        /// <summary>
        /// Counts the handle id.
        /// </summary>
        /// <returns></returns>
        private int IncrementHandleId()
        {
            // Wraps back to 1 once the maximum is reached. For example, 249 becomes 250, and 250
            // becomes 1. The >= test also resets a value that sits above the maximum after a
            // subclass lowers HandleIdMax.
            if (_handleId >= HandleIdMax)
            {
                // The assignment both stores and returns 1, so after a wrap the counter skips 0
                // and goes straight to 1.
                return _handleId = 1;
            }
            return ++_handleId;
        }

        /// <summary>
        /// Encodes the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public byte[] Encode(Request request)
        {
            // Kept as an int, but both branches below store only a byte-range value, from 0 to
            // 255.
            var commandId = 0;

            // A preferred id wins only when it is greater than zero. Any other value falls through
            // to the rolling counter.
            if (request.PreferredCommandId > 0)
            { 
                // The byte cast keeps only the low 8 bits, so a preferred id of 300 is sent as 44.
                // Using a preferred id leaves the counter untouched.
                commandId  = (byte) request.PreferredCommandId;
            }

            else
            {
                // Advances the shared counter. Each automatically numbered request therefore gets
                // the next value in the 1 to HandleIdMax cycle.
                commandId  = (byte) IncrementHandleId();
            }

            // Writes the chosen handle back onto the request object. Every builder reads
            // request.CommandId to fill the first telegram byte, so this must happen before
            // CreateRequest.
            request.CommandId = (uint) commandId;
            // If the request type is not supported, this throws NotImplementedException. By then
            // CommandId has already been set, and for counter handles the counter has already
            // advanced.
            var encoded = CreateRequest(request);

            return encoded;
        }

        /// <summary>
        /// Decodes the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public Response Decode(byte[] data)
        {
            // ResponseId defaults to 0, and response defaults to null. Any path that skips
            // CreateResponse ends in the throw below.
            Response response = null;
            uint responseId = 0;

            // A null or empty array never reaches CreateResponse, so both cases throw below.
            if ((data != null) && (data.Length > 0))
            {
                response = CreateResponse(data);
                // Byte 0 is where CreatePreTelegram places the handle in an outgoing telegram. The
                // response is therefore tagged with the value found at that same position.
                responseId = data[0];
            }

            // In the base class, CreateResponse always returns null, so Decode throws for every
            // input until a subclass overrides it. For null data, BitConverter.ToString throws
            // ArgumentNullException while the message is being built, so that exception surfaces
            // instead.
            if (response == null)
            {
                throw new NotImplementedException("Response data not valid:  " + BitConverter.ToString(data));
            }

            // Set after CreateResponse, so overrides do not need to fill ResponseId. Any value
            // they do set is replaced here by byte 0.
            response.ResponseId = responseId;
            return response;
        }

        /// <summary>
        /// These getters have no body, so in the base class each returns 0 and the resulting
        /// service identifier is 0 as well. Subclasses override them with protocol codes.
        /// GetAlriniaServiceIdOfDataObject combines each code with a function class.
        /// </summary>
        protected virtual byte fcoDoRead { get; }
        protected virtual byte fcoDoWrite { get; }
        protected virtual byte fcoDoMonActive { get; }
        protected virtual byte fcoDoMonDeactive { get; }
        /// <summary>
        /// For global simulation, the disable code must equal the enable code plus one, because
        /// CreateRequestGlobalSimulation adds 1 to whichever code it picks when Enable is false.
        /// </summary>
        protected virtual byte fcoGlobSimPrm { get; }
        protected virtual byte fcoGlobSim { get; }
        /// <summary>
        /// Only local pre-simulation has a separate switch-off code. Plain local simulation uses
        /// fcoLocSimPrm or fcoLocSim whether Enable is true or false.
        /// </summary>
        protected virtual byte fcoLocPreSimPrm { get; }
        protected virtual byte fcoLocPreSim { get; }
        protected virtual byte fcoLocPreSimOff { get; }
        protected virtual byte fcoLocSimPrm { get; }
        protected virtual byte fcoLocSim { get; }

        private byte[] CreateRequest(Request request)
        {
            // Dispatch compares exact runtime types, so a subclass of any listed request type does
            // not match and ends in the throw at the bottom. Because each type appears once and
            // the comparison is exact, the order of the checks does not change the result.
            Type type = request.GetType();

            if (type == typeof(RequestReadDataObject))
                return CreateRequestReadDataObject(request);

            if (type == typeof(RequestWriteDataObject))
                return CreateRequestWriteDataObject(request);

            if (type == typeof(RequestForceWriteDataObject))
                return CreateRequestForceWriteDataObject(request);

            if (type == typeof(RequestGlobalSimulation))
                return CreateRequestGlobalSimulation(request);

            if (type == typeof(RequestLocalSimulation))
                return CreateRequestLocalSimulation(request);

            if (type == typeof(RequestStartMonitoring))
                return CreateRequestStartMonitoring(request);

            if (type == typeof(RequestStopMonitoring))
                return CreateRequestStopMonitoring(request);

            if (type == typeof(RequestGetUserLevel))
                return CreateRequestGetUserLevel(request);

            if (type == typeof(RequestSetUserLevel))
                return CreateRequestSetUserLevel(request);

            if (type == typeof(RequestResetUserLevel))
                return CreateRequestResetUserLevel(request);

            if (type == typeof(RequestChangeUserLevelPassword))
                return CreateRequestChangeUserLevelPassword(request);

            if (type == typeof(RequestValidateUserLevel))
                return CreateRequestValidateUserLevel(request);

            if (type == typeof(RequestValidateParameter))
                return CreateRequestValidateParameter(request);

            // Validate-function requests share the validate-parameter builder. That builder
            // converts them into a parameter request with IsFunction set.
            if (type == typeof(RequestValidateFunction))
                return CreateRequestValidateParameter(request);

            // The move builder picks one of several move service identifiers from the request's
            // MoveCode, rather than using a fixed value.
            if (type == typeof(RequestMoveCommand))
                return CreateRequestMove(request);

            if (type == typeof(RequestCopyDownload))
                return CreateRequestCopyDownload(request);

            if (type == typeof(RequestResetFunctionBlock))
                return CreateRequestResetFunctionBlock(request);

            if (type == typeof(RequestConnectionMonitoring))
                return CreateRequestConnectionMonitoring(request);

            if (type == typeof(RequestReadRtc))
                return CreateRequestReadRtc(request);

            if (type == typeof(RequestWriteRtc))
                return CreateRequestWriteRtc(request);
            
            if (type == typeof(RequestResetActuator))
                return CreateRequestResetActuator(request);

            if (type == typeof(RequestUpdateEventLogFile))
                return CreateRequestUpdateEventLogFile(request);

            // The plural request types go to block builders, which use fixed service identifiers
            // instead of a per-object function class.
            if (type == typeof(RequestReadDataObjects))
                return CreateRequestReadDataObjects(request);

            if (type == typeof(RequestWriteDataObjects))
                return CreateRequestWriteDataObjects(request);
            
            if (type == typeof(RequestLocalSimulations))
                return CreateRequestLocalSimulations(request);

            if (type == typeof(RequestStartMonitorings))
                return CreateRequestStartMonitorings(request);

            if (type == typeof(RequestStopMonitorings))
                return CreateRequestStopMonitorings(request);
            
            if (type == typeof(RequestAbortBlock))
                return CreateRequestAbortBlock(request);

            if (type == typeof(RequestListDirectory))
                return CreateRequestListDirectory(request);

            if (type == typeof(RequestCreateDirectory))
                return CreateRequestCreateDirectory(request);

            if (type == typeof(RequestDeleteDirectory))
                return CreateRequestDeleteDirectory(request);

            if (type == typeof(RequestReadFile))
                return CreateRequestReadFile(request);

            if (type == typeof(RequestReadFileCrc))
                return CreateRequestReadFileCrc(request);

            if (type == typeof(RequestWriteFile))
                return CreateRequestWriteFile(request);

            if (type == typeof(RequestDeleteFile))
                return CreateRequestDeleteFile(request);

            // Routed to its own builder with a fixed service identifier, the same as the file and
            // directory requests above.
            if (type == typeof(RequestObexFtp))
                return CreateRequestObexFtp(request);
            
            if (type == typeof(RequestAbortFile))
                return CreateRequestAbortFile(request);

            // Refresh-pending takes a separate path. Its builder writes a two-byte telegram and
            // does not go through CreatePreTelegram.
            if (type == typeof(RequestRefreshPending))
                return CreateRequestRefreshPending(request);

            if (type == typeof(RequestWriteDummy))
                return CreateRequestWriteDummy(request);

            // Reached for any request whose exact type is not listed above. The message includes
            // the full type name.
            throw new NotImplementedException($"Request {type} not supported");
        }

        /// <summary>
        /// Payload hooks default to null. CreatePreTelegram then adds nothing, so a telegram built
        /// by a hook that has not been overridden is only the 4 header bytes.
        /// </summary>
        protected virtual byte[] GetPayloadRequestReadDataObject(RequestReadDataObject request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestWriteDataObject(RequestWriteDataObject request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestForceWriteDataObject(RequestForceWriteDataObject request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestStartMonitoring(RequestStartMonitoring request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestStopMonitoring(RequestStopMonitoring request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestGlobalSimulation(RequestGlobalSimulation request)
        {
            return null;
        }

        /// <summary>
        /// A single local simulation request uses this one hook for enabling, disabling and
        /// pre-simulation. Only the function code in the header tells them apart.
        /// </summary>
        protected virtual byte[] GetPayloadRequestLocalSimulation(RequestLocalSimulation request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestGetUserLevel(RequestGetUserLevel request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestSetUserLevel(RequestSetUserLevel request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestResetUserLevel(RequestResetUserLevel request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestChangeUserLevelPassword(RequestChangeUserLevelPassword request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestValidateUserLevel(RequestValidateUserLevel request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestValidateParameter(RequestValidateParameter request)
        {
            return null;
        }

        /// <summary>
        /// The move payload hook receives the whole request, whichever MoveCode selected the
        /// service identifier.
        /// </summary>
        protected virtual byte[] GetPayloadRequestMove(RequestMoveCommand request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestCopyDownload(RequestCopyDownload request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestResetFunctionBlock(RequestResetFunctionBlock request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestConnectionMonitoring(RequestConnectionMonitoring request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestReadRtc(RequestReadRtc request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestWriteRtc(RequestWriteRtc request)
        {
            return null;
        }
        
        protected virtual byte[] GetPayloadRequestResetActuator(RequestResetActuator request)
        {
            return null;
        }
        
        protected virtual byte[] GetPayloadRequestUpdateEventLogFile(RequestUpdateEventLogFile request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestAbortBlock(RequestAbortBlock request)
        {
            return null;
        }

        /// <summary>
        /// The plural hooks build the bodies of the block telegrams. How many objects go into one
        /// body is left entirely to the override.
        /// </summary>
        protected virtual byte[] GetPayloadRequestReadDataObjects(RequestReadDataObjects request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestWriteDataObjects(RequestWriteDataObjects request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestLocalSimulations(RequestLocalSimulations request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestStartMonitorings(RequestStartMonitorings request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestStopMonitorings(RequestStopMonitorings request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestListDirectory(RequestListDirectory request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestCreateDirectory(RequestCreateDirectory request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestDeleteDirectory(RequestDeleteDirectory request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestReadFile(RequestReadFile request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestReadFileCrc(RequestReadFileCrc request)
        {
            return null;
        }

        /// <summary>
        /// Called for both the header packet and the data packets of a file write. The service
        /// identifier chosen by CreateRequestWriteFile is what distinguishes them.
        /// </summary>
        protected virtual byte[] GetPayloadRequestWriteFile(RequestWriteFile request)
        {
            return null;
        }
        protected virtual byte[] GetPayloadRequestDeleteFile(RequestDeleteFile request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestAbortFile(RequestAbortFile request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestRefreshPending(RequestRefreshPending request)
        {
            return null;
        }

        /// <summary>
        /// Like every other hook, this returns null by default, giving a header-only telegram.
        /// </summary>
        protected virtual byte[] GetPayloadRequestWriteDummy(RequestWriteDummy request)
        {
            return null;
        }

        protected virtual byte[] GetPayloadRequestObexFtp(RequestObexFtp request)
        {
            return null;
        }

        /// <summary>
        /// Each builder first does an as-cast and returns an empty array on a mismatch instead of
        /// throwing. Through CreateRequest the exact-type dispatch already guarantees a match, so
        /// the empty array appears only when a builder is called directly with a different type.
        /// The service identifier here is the read code combined with the function class of
        /// req.Identifier.
        /// </summary>
        protected virtual byte[] CreateRequestReadDataObject(Request request)
        {
            var req = request as RequestReadDataObject; if (req == null) return new byte[] { };
            return CreatePreTelegram(req.Identifier, fcoDoRead, (byte)request.CommandId, GetPayloadRequestReadDataObject(req)).ToArray();
        }

        protected virtual byte[] CreateRequestWriteDataObject(Request request)
        {
            var req = request as RequestWriteDataObject; if (req == null) return new byte[] { };
            // Uses the write function code combined with the function class of the written
            // object's identifier.
            return CreatePreTelegram(req.Identifier, fcoDoWrite, (byte)request.CommandId, GetPayloadRequestWriteDataObject(req)).ToArray();
        }

        protected virtual byte[] CreateRequestForceWriteDataObject(Request request)
        {
            var req = request as RequestForceWriteDataObject;if (req == null)  return new byte[] { };
            // A force write uses the same function code and identifier-based class as a normal
            // write. Only the payload hook differs.
            return CreatePreTelegram(req.Identifier, fcoDoWrite, (byte)request.CommandId, GetPayloadRequestForceWriteDataObject(req)).ToArray();
        }

        protected virtual byte[] CreateRequestStartMonitoring(Request request)
        {
            var req = request as RequestStartMonitoring; if (req == null) return new byte[] { };
            // Monitoring on and off differ only in the function code: fcoDoMonActive here,
            // fcoDoMonDeactive below.
            return CreatePreTelegram(req.Identifier, fcoDoMonActive, (byte)request.CommandId, GetPayloadRequestStartMonitoring(req)).ToArray();
        }

        protected virtual byte[] CreateRequestStopMonitoring(Request request)
        {
            var req = request as RequestStopMonitoring; if (req == null) return new byte[] { };
            return CreatePreTelegram(req.Identifier, fcoDoMonDeactive, (byte)request.CommandId, GetPayloadRequestStopMonitoring(req)).ToArray();
        }

        protected virtual byte[] CreateRequestGlobalSimulation(Request request)
        {
            // The function code depends on the object type: Parameter objects get fcoGlobSimPrm,
            // and every other type, including Undefined, gets fcoGlobSim.
            var req = request as RequestGlobalSimulation; if (req == null) return new byte[] { };  byte fco;
            var type = DataObjectInfo.CreateIdType(req.IdType);
            if (type == DataObjectIdType.Parameter) fco = fcoGlobSimPrm; else fco = fcoGlobSim;
            // Disabling selects the next code up. Byte arithmetic here is unchecked, so a code of
            // 255 would wrap to 0.
            if (!req.Enable) fco++;
            // Unlike the other single-object builders, this one takes req.IdType both for choosing
            // the code and for resolving the function class in CreatePreTelegram.
            return  CreatePreTelegram(req.IdType, fco, (byte)request.CommandId, GetPayloadRequestGlobalSimulation(req)).ToArray();
        }

        protected virtual byte[] CreateRequestLocalSimulation(Request request)
        {
            Byte fco;
            var req = request as RequestLocalSimulation; if (req == null) return new byte[] {};
            var type = DataObjectInfo.CreateIdType(req.Identifier);
            // Pre-simulation enable picks a code by object type. Pre-simulation disable uses one
            // off code for every type, although the function class still follows the identifier.
            if (req.IsPreSimulation)
            {
                if (req.Enable)
                {
                    fco = (type == DataObjectIdType.Parameter) ? fcoLocPreSimPrm : fcoLocPreSim;
                }
                else
                {
                    fco = fcoLocPreSimOff;
                }
            }
            else
            {
                // Outside pre-simulation, req.Enable does not affect the code. Both states produce
                // the same service identifier, so any on/off difference has to be carried in the
                // payload.
                fco = (type == DataObjectIdType.Parameter) ? fcoLocSimPrm : fcoLocSim;
            }
            return CreatePreTelegram(req.Identifier, fco, (byte)request.CommandId, GetPayloadRequestLocalSimulation(req)).ToArray();
        }

        protected virtual byte[] CreateRequestReadDataObjects(Request request)
        {
            var req = request as RequestReadDataObjects;if (req == null)  return new byte[] { };
            // Block services pass a ServiceIdent directly to CreatePreTelegram, so neither
            // GetFunctionClass nor the fco properties take part.
            return CreatePreTelegram((ServiceIdent)0x0B01 /*2817*/, (byte)request.CommandId, GetPayloadRequestReadDataObjects(req)).ToArray();
        }

        protected virtual byte[] CreateRequestWriteDataObjects(Request request)
        {
            var req = request as RequestWriteDataObjects; if (req == null) return new byte[] { };  
            return CreatePreTelegram((ServiceIdent)0x0B02 /*2818*/, (byte)request.CommandId, GetPayloadRequestWriteDataObjects(req)).ToArray();
        }

        protected virtual byte[] CreateRequestLocalSimulations(Request request)
        {
            var req = request as RequestLocalSimulations; if (req == null) return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0B04 /*2820*/, (byte)request.CommandId, GetPayloadRequestLocalSimulations(req)).ToArray();
        }

        protected virtual byte[] CreateRequestStartMonitorings(Request request)
        {
            var req = request as RequestStartMonitorings; if (req == null) return new byte[] { };  
            return CreatePreTelegram((ServiceIdent)0x0B03 /*2819*/, (byte)request.CommandId, GetPayloadRequestStartMonitorings(req)).ToArray();
        }

        protected virtual byte[] CreateRequestStopMonitorings(Request request)
        {
            var req = request as RequestStopMonitorings; if (req == null) return new byte[] { };  
            // Shares its service identifier value with CreateRequestStartMonitorings. Only the
            // payload hook differs between the two.
            return CreatePreTelegram((ServiceIdent)0x0B03 /*2819*/, (byte)request.CommandId, GetPayloadRequestStopMonitorings(req)).ToArray();
        }

        protected virtual byte[] CreateRequestGetUserLevel(Request request)
        {
            var req = request as RequestGetUserLevel; if (req == null) return new byte[] { };
            // The user-level services use a fixed identifier each, with the payload supplied by
            // the matching hook.
            return CreatePreTelegram((ServiceIdent)0x0501 /*1281*/, (byte)request.CommandId, GetPayloadRequestGetUserLevel(req)).ToArray();
        }

        protected virtual byte[] CreateRequestSetUserLevel(Request request)
        {
            var req = request as RequestSetUserLevel; if (req == null) return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0502 /*1282*/, (byte)request.CommandId, GetPayloadRequestSetUserLevel(req)).ToArray();
        }

        protected virtual byte[] CreateRequestResetUserLevel(Request request)
        {
            var req = request as RequestResetUserLevel; if (req == null) return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0503 /*1283*/, (byte)request.CommandId, GetPayloadRequestResetUserLevel(req)).ToArray();
        }

        protected virtual byte[] CreateRequestChangeUserLevelPassword(Request request)
        {
            RequestChangeUserLevelPassword req = request as RequestChangeUserLevelPassword;
            if (req == null) return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0504 /*1284*/, (byte)request.CommandId, GetPayloadRequestChangeUserLevelPassword(req)).ToArray();
        }

        protected virtual byte[] CreateRequestValidateUserLevel(Request request)
        {
            RequestValidateUserLevel req = request as RequestValidateUserLevel;
            if (req == null) return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0505 /*1285*/, (byte)request.CommandId, GetPayloadRequestValidateUserLevel(req)).ToArray();
        }

        protected virtual byte[] CreateRequestValidateParameter(Request request)
        {
            var req = request as RequestValidateParameter;
            if (req == null)
            {
                var f = request as RequestValidateFunction;
                if (f == null) return new byte[] { };
                // Wraps the function request in a new parameter request, passing ValidationCode,
                // Id and a null third argument, and flags it with IsFunction. This lets a single
                // payload hook serve both kinds. The new object's CommandId is never set, which is
                // why the handle below is read from the original request.
                req = new RequestValidateParameter(f.ValidationCode, f.Id, null) {IsFunction = true};
            }
            // The handle comes from the request passed in, not from req, so converted function
            // requests keep the handle Encode assigned.
            return CreatePreTelegram((ServiceIdent)0x0506 /*1286*/, (byte)request.CommandId, GetPayloadRequestValidateParameter(req)).ToArray();
        }

        protected virtual byte[] CreateRequestMove(Request request)
        {
            var req = request as RequestMoveCommand;
            if (req == null) return new byte[] { };
            ServiceIdent srvId;
            // Maps each move code to the service identifier of the same name.
            switch (req.MoveCode)
            {
                case RequestMoveCode.MoveRequest:
                    srvId = ServiceIdent.MoveRequest;
                    break;
                case RequestMoveCode.MoveRelease:
                    srvId = ServiceIdent.MoveRelease;
                    break;
                case RequestMoveCode.MoveOpen:
                    srvId = ServiceIdent.MoveOpen;
                    break;
                case RequestMoveCode.MoveClose:
                    srvId = ServiceIdent.MoveClose;
                    break;
                case RequestMoveCode.MoveStop:
                    srvId = ServiceIdent.MoveStop;
                    break;
                case RequestMoveCode.MoveReset:
                    srvId = ServiceIdent.MoveReset;
                    break;
                default:
                    // Any MoveCode not listed above falls back to MoveReset, the same as an
                    // explicit reset.
                    srvId = ServiceIdent.MoveReset;
                    break;
            }
            return CreatePreTelegram(srvId, (byte)request.CommandId, GetPayloadRequestMove(req)).ToArray();
        }

        protected virtual byte[] CreateRequestListDirectory(Request request)
        {
            var req = request as RequestListDirectory; if (req == null) return new byte[] { };
            // The directory and file services below use fixed identifiers and no function class,
            // as the block services do.
            return CreatePreTelegram((ServiceIdent)0x0C09 /*3081*/, (byte)request.CommandId, GetPayloadRequestListDirectory(req)).ToArray();
        }

        protected virtual byte[] CreateRequestCreateDirectory(Request request)
        {
            var req = request as RequestCreateDirectory;if (req == null)  return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0C06 /*3078*/, (byte)request.CommandId, GetPayloadRequestCreateDirectory(req)).ToArray();
        }

        protected virtual byte[] CreateRequestDeleteDirectory(Request request)
        {
            var req = request as RequestDeleteDirectory; if (req == null) return new byte[] { };  
            return CreatePreTelegram((ServiceIdent)0x0C07 /*3079*/, (byte)request.CommandId, GetPayloadRequestDeleteDirectory(req)).ToArray();
        }
        
        protected virtual byte[] CreateRequestReadFile(Request request)
        {
            var req = request as RequestReadFile;if (req == null)  return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0C04 /*3076*/, (byte)request.CommandId, GetPayloadRequestReadFile(req)).ToArray();
        }

        protected virtual byte[] CreateRequestReadFileCrc(Request request)
        {
            var req = request as RequestReadFileCrc; if (req == null) return new byte[] { };  
            return CreatePreTelegram((ServiceIdent)0x0C0C /*3084*/, (byte)request.CommandId, GetPayloadRequestReadFileCrc(req)).ToArray();
        }

        protected virtual byte[] CreateRequestWriteFile(Request request)
        {
            var req = request as RequestWriteFile;if (req == null)  return new byte[] { };
            // A PacketIdx of 0 or less sends the file header, and any positive index sends a data
            // packet. The first packet, index 0, therefore carries the header.
            ServiceIdent fct = req.PacketIdx > 0 ? ServiceIdent.WriteFileData : ServiceIdent.WriteFileHeader;
            return CreatePreTelegram( fct, (byte)request.CommandId, GetPayloadRequestWriteFile(req)).ToArray();
        }
        protected virtual byte[] CreateRequestDeleteFile(Request request)
        {
            var req = request as RequestDeleteFile;if (req == null)  return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0C05 /*3077*/ , (byte)request.CommandId, GetPayloadRequestDeleteFile(req)).ToArray();
        }

        protected virtual byte[] CreateRequestObexFtp(Request request)
        {
            var req = request as RequestObexFtp;if (req == null)  return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0601 /*1537*/, (byte)request.CommandId, GetPayloadRequestObexFtp(req)).ToArray();
        }

        protected virtual byte[] CreateRequestWriteDummy(Request request)
        {
            var req = request as RequestWriteDummy; if (req == null) return new byte[] { };  
            return CreatePreTelegram((ServiceIdent)0x0710 /*1808*/, (byte)request.CommandId, GetPayloadRequestWriteDummy(req)).ToArray();
        }

        protected virtual byte[] CreateRequestCopyDownload(Request request)
        {
            var req = request as RequestCopyDownload; if (req == null) return new byte[] { };  
            return CreatePreTelegram((ServiceIdent)0x070A /*1802*/, (byte)request.CommandId, GetPayloadRequestCopyDownload(req)).ToArray();
        }

        protected virtual byte[] CreateRequestResetFunctionBlock(Request request)
        {
            RequestResetFunctionBlock req = request as RequestResetFunctionBlock;
            if (req == null)  return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x070C /*1804*/, (byte)request.CommandId, GetPayloadRequestResetFunctionBlock(req)).ToArray();
        }

        protected virtual byte[] CreateRequestConnectionMonitoring(Request request)
        {
            var req = request as RequestConnectionMonitoring;
            if (req == null) return new byte[] { };
            // SwitchOn chooses between the keep-alive start and stop identifiers. Both pass
            // through the same payload hook.
            ServiceIdent fct = req.SwitchOn ? ServiceIdent.WriteKeepAliveStart : ServiceIdent.WriteKeepAliveStop;
            return CreatePreTelegram( fct, 
                (byte)request.CommandId, GetPayloadRequestConnectionMonitoring(req)).ToArray();
        }

        protected virtual byte[] CreateRequestReadRtc(Request request)
        {
            var req = request as RequestReadRtc;
            if (req == null) return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0702 /*1794*/, (byte)request.CommandId, GetPayloadRequestReadRtc(req)).ToArray();
        }

        protected virtual byte[] CreateRequestWriteRtc(Request request)
        {
            var req = request as RequestWriteRtc; if (req == null) return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0701 /*1793*/, (byte)request.CommandId, GetPayloadRequestWriteRtc(req)).ToArray();
        }

        protected virtual byte[] CreateRequestResetActuator(Request request)
        {
            var req = request as RequestResetActuator; if (req == null) return new byte[] { };  
            return CreatePreTelegram((ServiceIdent)0x0703 /*1795*/, (byte)request.CommandId, GetPayloadRequestResetActuator(req)).ToArray();
        }
        
        protected virtual byte[] CreateRequestUpdateEventLogFile(Request request)
        {
            var req = request as RequestUpdateEventLogFile;
            if (req == null) return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0708 /*1800*/, (byte)request.CommandId, GetPayloadRequestUpdateEventLogFile(req)).ToArray();
        }

        protected virtual byte[] CreateRequestAbortBlock(Request request)
        {
            var req = request as RequestAbortBlock;if (req == null)  return new byte[] { };
            return CreatePreTelegram((ServiceIdent)0x0B05 /*2821*/, //Abort
                (byte)request.CommandId, GetPayloadRequestAbortBlock(req)).ToArray();
        }

        protected virtual byte[] CreateRequestAbortFile(Request request)
        {
            var req = request as RequestAbortFile; if (req == null) return new byte[] { };  
            // The abort-file identifier sits among the file services, separate from the block
            // abort used by CreateRequestAbortBlock.
            return CreatePreTelegram((ServiceIdent)0x0C0A /*3082*/,
                (byte)request.CommandId, GetPayloadRequestAbortFile(req)).ToArray();
        }

        protected virtual byte[] CreateRequestRefreshPending(Request request)
        {
            // Uses is rather than as, so a subclass would pass this check. Through CreateRequest,
            // however, only the exact type reaches this builder.
            if (!(request is RequestRefreshPending)) return new byte[] { };
            // Produces just two bytes: the handle and a fixed byte. There is no service identifier
            // and no payload hook, and the telegram does not follow the four-byte header layout.
            return new byte[] { (byte)request.CommandId, 0x44 };
        }

        /// <summary>
        /// Header layout: handle, the fixed 0x11 byte, then the 16-bit service identifier with its
        /// high byte first. For example, identifier 0x0B01 with handle 7 and no payload gives 07 11
        /// 0B 01. This byte order is the reverse of U16, which reads the low byte first.
        /// </summary>
        protected List<byte> CreatePreTelegram(ServiceIdent serviceIdent, byte handle, byte[] payload = null)
        {
            List<byte> data = new List<byte>();
            // The cast to ushort keeps the low 16 bits of the identifier, and the two shifts below
            // split those bits into the high and low bytes.
            ushort sid = (ushort)serviceIdent;
            data.Add(handle);
            data.Add(0x11);
            data.Add((byte)((sid >> 8) & 0xFF));
            data.Add((byte)((sid >> 0) & 0xFF));
            // A null payload adds nothing, so the minimum telegram is 4 bytes. A non-null payload
            // is copied in after the header.
            if (payload != null) data.AddRange(payload);
            // Returned as a List so callers could still append bytes. Every builder in this class
            // converts it straight to an array.
            return data;
        }

        /// <summary>
        /// Resolves the function class from the identifier's object type, then combines it with the
        /// function code. See GetAlriniaServiceIdOfDataObject.
        /// </summary>
        protected List<byte> CreatePreTelegram(string identifier, byte fco, byte handle, byte[] payload = null)
        {
            // The identifier string is resolved to an object type. GetAlriniaServiceIdOfDataObject
            // then puts that type's function class in the high byte and the given function code in
            // the low byte, and the result goes to the ServiceIdent overload.
            var dataObjectInfo = DataObjectInfo.CreateIdType(identifier);
            var serviceIdent = GetAlriniaServiceIdOfDataObject(dataObjectInfo, fco);
            return CreatePreTelegram(serviceIdent, handle, payload);
        }

        /// <summary>
        /// Interpretes the response data an creates the correct response instance automatically.
        /// </summary>
        /// <param name="responseData">The response data.</param>
        /// <returns></returns>
        protected virtual Response CreateResponse(byte[] responseData)
        {
            // Hook for subclasses to parse raw bytes into a response. The base returns null, which
            // makes Decode throw.
            return null;
        }

        /// <summary>
        /// Maps a service identifier to the response class built from its ResponseInfo. Several
        /// identifiers share one class. For example, all read, monitor and simulation variants of
        /// parameters, process data and channels fold into a single class per operation.
        /// </summary>
        protected virtual Response GetResponse(ServiceIdent srvIdent, ResponseInfo info)
        {
            switch (srvIdent)
            {
                case ServiceIdent.ReadDataObjectBlock:
                    return new ResponseReadDataObjects(info);

                case ServiceIdent.WriteDataObjectBlock:
                case ServiceIdent.WriteMonitorDataObjectBlock:
                case ServiceIdent.WriteSimulateDataObjectBlock:
                    return new ResponseWriteDataObjects(info);

                case ServiceIdent.WriteBlockAbort:
                    // The block-abort identifier is answered with the same response type as a
                    // block read.
                    return new ResponseReadDataObjects(info);

                // The password-change identifier uses the same user-level response class as
                // reading, writing and resetting the user level below.
                case ServiceIdent.ChangeUserLevelPw:
                    return new ResponseUserLevel(info);

                case ServiceIdent.UpdateMonitoredParameter:
                case ServiceIdent.UpdateMonitoredProcData:
                case ServiceIdent.UpdateMonitoredChannel:
                case ServiceIdent.UpdateMonitoredDataObjectPrm:
                case ServiceIdent.UpdateMonitoredDataObjectPzd:
                case ServiceIdent.UpdateMonitoredDataObjectChn:
                    return new ResponseUpdateDataObject(info);

                case ServiceIdent.ReadParameter:
                case ServiceIdent.ReadProcData:
                case ServiceIdent.ReadChannel:
                case ServiceIdent.ReadDataObjectPrm:
                case ServiceIdent.ReadDataObjectPzd:
                case ServiceIdent.ReadDataObjectChn:
                    return new ResponseReadDataObject(info);

                case ServiceIdent.WriteParameter:
                case ServiceIdent.WriteDataObjectPrm:
                    return new ResponseWriteDataObject(info);

                case ServiceIdent.MonitorOnParameter:
                case ServiceIdent.MonitorOnProcData:
                case ServiceIdent.MonitorOnChannel:
                case ServiceIdent.MonitorOnDataObjectPrm:
                case ServiceIdent.MonitorOnDataObjectPzd:
                case ServiceIdent.MonitorOnDataObjectChn:
                    return new ResponseStartMonitoring(info);

                case ServiceIdent.MonitorOffParameter:
                case ServiceIdent.MonitorOffProcData:
                case ServiceIdent.MonitorOffChannel:
                case ServiceIdent.MonitorOffDataObjectPrm:
                case ServiceIdent.MonitorOffDataObjectPzd:
                case ServiceIdent.MonitorOffDataObjectChn:
                    return new ResponseStopMonitoring(info);

                case ServiceIdent.SimulationOnParameters:
                case ServiceIdent.SimulationOffParameters:
                case ServiceIdent.SimulationOnProcDatas:
                case ServiceIdent.SimulationOffProcDatas:
                case ServiceIdent.SimulationOnChannels:
                case ServiceIdent.SimulationOffChannels:
                case ServiceIdent.SimulationOnDataObjectPrms:
                case ServiceIdent.SimulationOffDataObjectPrms:
                case ServiceIdent.SimulationOnDataObjectPzds:
                case ServiceIdent.SimulationOffDataObjectPzds:
                case ServiceIdent.SimulationOnDataObjectChns:
                case ServiceIdent.SimulationOffDataObjectChns:
                    return new ResponseGlobalSimulation(info);

                case ServiceIdent.PreSimulateParameter:
                case ServiceIdent.WriteSimulatedParameter:
                case ServiceIdent.PreSimulateProcData:
                case ServiceIdent.WriteSimulatedProcData:
                case ServiceIdent.PreSimulateChannel:
                case ServiceIdent.WriteSimulatedChannel:
                case ServiceIdent.PreSimulateDataObjectPrm:
                case ServiceIdent.WriteSimulatedDataObjectPrm:
                case ServiceIdent.PreSimulateOffDataObjectPrm:
                case ServiceIdent.PreSimulateDataObjectPzd:
                case ServiceIdent.WriteSimulatedDataObjectPzd:
                case ServiceIdent.PreSimulateOffDataObjectPzd:
                case ServiceIdent.PreSimulateDataObjectChn:
                case ServiceIdent.WriteSimulatedDataObjectChn:
                case ServiceIdent.PreSimulateOffDataObjectChn:
                    return new ResponseLocalSimulation(info);

                case ServiceIdent.MoveRequest:
                case ServiceIdent.MoveRelease:
                case ServiceIdent.MoveOpen:
                case ServiceIdent.MoveClose:
                case ServiceIdent.MoveStop:
                case ServiceIdent.MoveReset:
                    return new ResponseMoveCommand(info);

                case ServiceIdent.ReadUserLevel:
                case ServiceIdent.WriteUserLevel:
                case ServiceIdent.ResetUserLevel:
                    return new ResponseUserLevel(info);

                // File data and directory listings both come back as chunks of data, so one
                // response type serves both.
                case ServiceIdent.ReadFileData:
                case ServiceIdent.ReadDirInfo:
                    return new ResponseChunkOfData(info);

                case ServiceIdent.ReadFileCrc:
                    return new ResponseReadFileCrc(info);
                    
                // Both file-write identifiers, data here and header below, map to
                // ResponseWriteFile. This matches the split made in CreateRequestWriteFile.
                case ServiceIdent.WriteFileData:
                    return new ResponseWriteFile(info);

                case ServiceIdent.WriteCreateDir:
                    return new ResponseCreateDirectory(info);

                case ServiceIdent.WriteDeleteDir:
                    return new ResponseDeleteDirectory(info);

                case ServiceIdent.WriteFileHeader:
                    return new ResponseWriteFile(info);

                case ServiceIdent.WriteDeleteFile:
                    return new ResponseDeleteFile(info);

                case ServiceIdent.WriteObexFtp:
                    return new ResponseObexFtp(info);

                case ServiceIdent.ReadSrvRtc:
                    return new ResponseReadRtc(info);
                    
                // These services get a plain Response built from info, with no service-specific
                // subclass.
                case ServiceIdent.ValidateUserLevel:
                case ServiceIdent.ValidateParameter:
                case ServiceIdent.WriteSrvRtc:
                case ServiceIdent.ResetActuator:
                case ServiceIdent.UpdateEventLogFile:
                case ServiceIdent.WriteSrvCopyDownload:
                case ServiceIdent.WriteFunctionBlockReset:
                case ServiceIdent.WriteKeepAliveStart:
                case ServiceIdent.WriteKeepAliveStop:
                    return new Response(info);

                default:
                    // Any identifier not listed gets a Response built without the info, so none of
                    // the decoded details are passed on.
                    return new Response();
            }

        }

        protected ServiceIdent GetAlriniaServiceIdOfDataObject(DataObjectIdType dataObjectIdType, byte fco)
        {
            // Puts the function class in the high byte and adds the function code. Because fco
            // never exceeds 0xFF, the addition acts like a bitwise OR. For example, class 0x0B and
            // code 0x01 give 0x0B01. With the base GetFunctionClass returning 0, the result is the
            // code alone.
            return (ServiceIdent) (((GetFunctionClass(dataObjectIdType) & 0xFF) << 8) + fco);
        }

        protected virtual byte GetFunctionClass(DataObjectIdType dataObjectIdType)
        {
            // The base returns class 0 for every object type. A subclass supplies the real
            // classes.
            return 0;
        }

        protected DataObjectIdType GetObjectType(int fcl)
        {
            // Maps a function class number back to an object type, the opposite direction of
            // GetFunctionClass. The pairs 1/8, 2/9 and 3/10 each map to the same type, and any
            // other value gives Undefined.
            switch (fcl)
            {
                case 1:
                case 8:
                    return DataObjectIdType.Parameter;
                case 2:
                case 9:
                    return DataObjectIdType.Channel;
                case 3:
                case 10:
                    return DataObjectIdType.ParameterAndProcessData;
                default:
                    return DataObjectIdType.Undefined;
            }
        }

        /// <summary>
        /// Reads a 16-bit value with the low byte first. For example, bytes 34 12 at the offset
        /// give 0x1234. A missing second byte counts as 0, and an offset at or past the end gives
        /// 0. Null data throws when Length is read.
        /// </summary>
        protected ushort U16(byte[] data, int offset = 0)
        {
            ushort val = 0;
            if (data.Length > offset) val = data[offset];
            // The shifted byte is an int, so the shift cannot overflow before the cast back to
            // ushort.
            if (data.Length > offset + 1) val += (ushort)(data[offset + 1] << 8);
            return val;
        }
        
        protected int INT(string value)
        {
            int val;
            // On a parse failure, including null or non-numeric text, TryParse sets val to 0, so
            // this returns 0 instead of throwing.
            int.TryParse(value, out val);
            return val;
        }

        protected byte LO(int value)
        {
            // Keeps the low 8 bits. For example, 0x1234 gives 0x34. For negative ints the mask
            // still works: -1 gives 0xFF.
            return (byte)(value & 0xFF);
        }

        protected byte LO(uint value)
        {
            return (byte)(value & 0xFF);
        }

        protected byte HI(int value)
        {
            // Keeps bits 8 to 15 and discards anything above them. For example, 0x1234 gives 0x12,
            // and 0x12345 gives 0x23.
            return (byte)((value >> 8) & 0xFF);
        }

        protected byte HI(uint value)
        {
            return (byte)((value >> 8) & 0xFF);

        }
    }
}
