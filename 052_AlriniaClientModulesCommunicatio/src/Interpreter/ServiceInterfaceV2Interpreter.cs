/*
 * Converts client request objects into protobuf payloads for protocol version 200, and parses
 * incoming telegrams back into Response objects. Each GetPayload override builds either a
 * PB_Message carrying one data object, block or misc section, or a bare FTP_Message, fills it from
 * the request and serializes it with ToByteArray. On the receive side, CreateResponse treats a
 * 7/15 function pair as pending, strips the 4-byte header, and reads the function class and code
 * from header bytes 2 and 3. It maps result codes to CommunicationError values and copies
 * whichever sections are present into one ResponseInfo for GetResponse. Mapper helpers translate
 * between E_DO_TYPE, DataObjectIdType and identifier type strings.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using System.Linq;
using Alrinia.Common.Service.Renlanix.Protocol.Protobuf;
using Google.Protobuf;
using DateTime = Alrinia.Common.Service.Renlanix.Protocol.Protobuf.DateTime;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Interpreter
{
	/// <summary>
	/// Supplies the version-200 function codes and payload builders that the base
	/// ServiceInterfaceInterpreter declares as overridable.
	/// </summary>
	public class ServiceInterfaceV2Interpreter : ServiceInterfaceInterpreter, IProtocolInterpreter<Request, Response>
	{
		public ServiceInterfaceV2Interpreter ()
		{
		}

		protected override int ProtocolVersion { get; set; } = 200;
		protected override byte fcoDoRead { get; } = 1;
		protected override byte fcoDoWrite { get; } = 2;
		protected override byte fcoDoMonActive { get; } = 10;
		protected override byte fcoDoMonDeactive { get; } = 11;
		/// <summary>
		/// In this version the parameter and non-parameter variants of each simulation code share
		/// one value: 8 for global, 6 for local pre-simulation and 7 for local simulation.
		/// </summary>
		protected override byte fcoGlobSimPrm { get; } = 8;
		protected override byte fcoGlobSim { get; } = 8;
		protected override byte fcoLocPreSimPrm { get; } = 6;
		protected override byte fcoLocPreSim { get; } = 6;
		protected override byte fcoLocPreSimOff { get; } = 15;
		protected override byte fcoLocSimPrm { get; } = 7;
		protected override byte fcoLocSim { get; } = 7;

		/// <summary>
		/// A read carries only the numeric id, with an empty status and no value.
		/// </summary>
		protected override byte[] GetPayloadRequestReadDataObject (RequestReadDataObject request)
		{
			int doId = DataObjectInfo.GetIdNumber (request.Identifier);
			return CreateMessageForDataObject ((uint)doId).ToByteArray ();
		}

		protected override byte[] GetPayloadRequestWriteDataObject (RequestWriteDataObject request)
		{
			int doId = DataObjectInfo.GetIdNumber (request.Identifier);
			PB_Message pbMsg = CreateMessageForDataObject ((uint)doId, request.Value);
			// A plain write always marks the value's status as good.
			pbMsg.DoMsg.Status = new DO_Status { DoStatVal = E_DO_STATUS_VALUE.DoSvGood };
			return pbMsg.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestForceWriteDataObject (RequestForceWriteDataObject request)
		{
			int doId = DataObjectInfo.GetIdNumber (request.Identifier);
			PB_Message pbMsg = CreateMessageForDataObject ((uint)doId, request.Value);
			// SuperLevel 1 is the only field that separates a forced write from the plain write
			// above.
			pbMsg.DoMsg.SuperLevel = 1;
			pbMsg.DoMsg.Status = new DO_Status { DoStatVal = E_DO_STATUS_VALUE.DoSvGood };
			return pbMsg.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestStartMonitoring (RequestStartMonitoring request)
		{
			// The start and stop monitoring payloads are built identically and carry only the id.
			int doId = DataObjectInfo.GetIdNumber (request.Identifier);
			return CreateMessageForDataObject ((uint)doId).ToByteArray ();
		}

		protected override byte[] GetPayloadRequestStopMonitoring (RequestStopMonitoring request)
		{
			int doId = DataObjectInfo.GetIdNumber (request.Identifier);
			return CreateMessageForDataObject ((uint)doId).ToByteArray ();
		}

		protected override byte[] GetPayloadRequestLocalSimulation (RequestLocalSimulation request)
		{
			// The request status packs the on/off flag in bit 7 and the status info in the low 7
			// bits, matching GetStatusByte. For example, 0x85 gives isOn 1 and simStat 5.
			int isOn = (request.Status & 0x80) > 0 ? 1 : 0;
			int simStat = (request.Status & 0x7F);
			int doId = DataObjectInfo.GetIdNumber (request.Identifier);
			PB_Message pbMsg = CreateMessageForDataObject ((uint)doId, request.Value);
			// Status is never null here, because CreateMessageForDataObject always creates it.
			pbMsg.DoMsg.Status.DoStatVal = (E_DO_STATUS_VALUE)isOn;
			pbMsg.DoMsg.Status.DoStatInfo = (E_DO_STATUS_INFO)simStat;
			return pbMsg.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestReadDataObjects (RequestReadDataObjects request)
		{
			// The block type comes from the request's IdType. With a null or empty id list, the
			// block carries no DO entries, only the type and a 500-byte maximum packet size.
			PB_Message pbMsg = CreateMessageForBlock (DataObjectInfo.CreateIdType (request.IdType));
			if (request.dataObjectIds != null && request.dataObjectIds.Count > 0) {
				foreach (string doIdentifier in request.dataObjectIds) {
					DO_Message doMsg = new DO_Message ();
					doMsg.Id = (uint)DataObjectInfo.GetIdNumber (doIdentifier);
					pbMsg.BlkMsg.DoMsg.Add (doMsg);
				}
			}
			return pbMsg.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestWriteDataObjects (RequestWriteDataObjects request)
		{
			// The write-list overload never changes its "PRM" default, so the block type is always
			// the parameter type, whatever identifiers the objects carry.
			return CreateMessageForBlock (request.DataObjects).ToByteArray ();
		}

		protected override byte[] GetPayloadRequestLocalSimulations (RequestLocalSimulations request)
		{
			// For local simulations, the block type is taken from the first request's identifier.
			return CreateMessageForBlock (request.DataObjects).ToByteArray ();
		}

		protected override byte[] GetPayloadRequestStartMonitorings (RequestStartMonitorings request)
		{
			// Each id gets a one-byte value: 1 for start and 0 for stop.
			return CreateMessageForBlock (request.Identifiers, true).ToByteArray ();
		}

		protected override byte[] GetPayloadRequestStopMonitorings (RequestStopMonitorings request)
		{
			return CreateMessageForBlock (request.Identifiers, false).ToByteArray ();
		}

		protected override byte[] GetPayloadRequestGetUserLevel (RequestGetUserLevel request)
		{
			// No protobuf body is produced for this request.
			return null;
		}

		protected override byte[] GetPayloadRequestSetUserLevel (RequestSetUserLevel request)
		{
			// The request's numeric user level is cast straight to E_USER_LEVEL with no range
			// check.
			PB_Message pbMsg = CreateMessageForMisc ();
			pbMsg.MiscMsg.UserLevel = (E_USER_LEVEL)request.UserLevel;
			pbMsg.MiscMsg.Password = request.Password;
			return pbMsg.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestResetUserLevel (RequestResetUserLevel request)
		{
			return null;
		}

		protected override byte[] GetPayloadRequestChangeUserLevelPassword (RequestChangeUserLevelPassword request)
		{
			PB_Message pbMsg = CreateMessageForMisc ();
			pbMsg.MiscMsg.UserLevel = (E_USER_LEVEL)request.UserLevel;
			pbMsg.MiscMsg.Password = request.OldPassword;
			pbMsg.MiscMsg.NewPassword = request.NewPassword;
			return pbMsg.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestValidateUserLevel (RequestValidateUserLevel request)
		{
			PB_Message pbMsg = CreateMessageForMisc ();
			pbMsg.MiscMsg.ValCode = request.ValidationCode;
			pbMsg.MiscMsg.UserLevel = (E_USER_LEVEL)request.UserLevel;
			return pbMsg.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestValidateParameter (RequestValidateParameter request)
		{
			// A null or empty value becomes ByteString.Empty, so ValPrmVal is always set.
			var bytes = request.ValueBytes;
			var bytesEncoded = bytes != null && bytes.Length > 0 
				? Google.Protobuf.ByteString.CopyFrom(bytes, 0, bytes.Length) 
				: Google.Protobuf.ByteString.Empty;
			PB_Message pbMsg = CreateMessageForMisc ();
			pbMsg.MiscMsg.ValCode = request.ValidationCode;
			pbMsg.MiscMsg.ValPrmId = request.Id;
			pbMsg.MiscMsg.ValPrmVal = bytesEncoded;
			// ValIsFunction is written only when true; otherwise it keeps its protobuf default.
			if (request.IsFunction)
				pbMsg.MiscMsg.ValIsFunction = 1;
			return pbMsg.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestListDirectory (RequestListDirectory request)
		{
			// Directory paths are converted with isDirectory set, so they always start with a
			// backslash.
			return new FTP_Message {
				FilePath = ConvertPath (request.DirectoryPath, true)
			}.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestCreateDirectory (RequestCreateDirectory request)
		{
			return new FTP_Message {
				FilePath = ConvertPath (request.DirectoryPath, true)
			}.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestDeleteDirectory (RequestDeleteDirectory request)
		{
			return new FTP_Message {
				FilePath = ConvertPath (request.DirectoryPath, true)
			}.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestReadFile (RequestReadFile request)
		{
			// File paths get a leading backslash only if they still contain a separator after
			// trimming.
			return new FTP_Message {
				FilePath = ConvertPath (request.FilePath)
			}.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestReadFileCrc (RequestReadFileCrc request)
		{
			return new FTP_Message {
				FilePath = ConvertPath (request.FilePath)
			}.ToByteArray ();
		}

		/// <summary>
		/// Builds either one data packet or the opening header of a file upload, depending on
		/// PacketIdx.
		/// </summary>
		protected override byte[] GetPayloadRequestWriteFile (RequestWriteFile request)
		{
			FTP_Message pbMsg = new FTP_Message ();
			// A packet index above 0 means a data packet. Request.Data must be non-null here,
			// because its Length is read directly.
			if (request.PacketIdx > 0) {
				var bytes = request.Data;
				pbMsg.PacketIdx = (uint)request.PacketIdx;
				pbMsg.Data = bytes.Length > 0
					? Google.Protobuf.ByteString.CopyFrom(bytes, 0, bytes.Length)
					: Google.Protobuf.ByteString.Empty;
			} else {
				// Index 0 or below sends the header, which describes how the file splits into
				// 500-byte packets. For example, 1200 bytes give (1199/500)+1 = 3 packets, and the
				// last one holds 1200%500 = 200 bytes.
				uint lenMax = 500;
				uint len = (uint)request.Data.Length;
				uint packetCount = len > 0 ? (((len - 1) / lenMax) + 1) : 1;
				uint lenLast = len % lenMax;
				// An exact multiple means the last packet is full. For example, 1000 bytes give 2
				// packets and a last size of 500. Zero bytes give 1 packet and a last size of 0.
				if (lenLast == 0 && len > 0) {
					lenLast = lenMax;
				}
				pbMsg.FilePath = ConvertPath (request.FilePath);
				pbMsg.PacketCount = packetCount;
				pbMsg.PacketSize = lenMax;
				pbMsg.PacketSizeLast = lenLast;
				pbMsg.FileInfo = new FileHeader () {
					Attributes = request.Attributes,
					Date = request.LastModified
				};
			}       
			return pbMsg.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestDeleteFile (RequestDeleteFile request)
		{
			return new FTP_Message {
				FilePath = ConvertPath (request.FilePath)
			}.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestResetFunctionBlock (RequestResetFunctionBlock request)
		{
			PB_Message pbMsg = CreateMessageForMisc ();
			pbMsg.MiscMsg.FbId = request.FunctionBlockId;
			return pbMsg.ToByteArray ();
		}

		protected override byte[] GetPayloadRequestReadRtc (RequestReadRtc request)
		{
			return CreateMessageForMisc ().ToByteArray ();
		}

		protected override byte[] GetPayloadRequestWriteRtc (RequestWriteRtc request)
		{
			PB_Message pbMsg = CreateMessageForMisc ();
			var val = request.RtcValue;
			// Each RTC field is copied unchanged, so Year is the full four-digit year and Month
			// and MDay are 1-based.
			pbMsg.MiscMsg.Time = new DateTime () {
				Secs = (uint)val.Second,
				Mins = (uint)val.Minute,
				Hours = (uint)val.Hour,
				MDay = (uint)val.Day,
				Month = (uint)val.Month,
				Year = (uint)val.Year
			};
			return pbMsg.ToByteArray ();
		}

		#region toArray / toMessage

		/// <summary>
		/// Returns false for telegrams of 4 bytes or fewer, and when parsing fails. In both cases
		/// msg stays an empty PB_Message. Function class and code are read before parsing, so they
		/// are set even when parsing fails.
		/// </summary>
		private bool GetProtobufMessage (byte[] telegram, out PB_Message msg, out byte fcl, out byte fco)
		{
			msg = new PB_Message ();
			fcl = fco = 0;
			if (telegram.Length <= 4)
				return false;
			byte[] bytes = GetProtobufByteArray (telegram);
			fcl = telegram [2];
			fco = telegram [3];
			try {
				msg = PB_Message.Parser.ParseFrom (bytes);
			} catch (Exception) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Status is always created, so callers can set its fields without a null check. The value
		/// is set only when bytes are given.
		/// </summary>
		private PB_Message CreateMessageForDataObject (uint id, byte[] valueBytes = null)
		{
			DO_Message doMsg = new DO_Message ();
			doMsg.Id = id;
			doMsg.Status = new DO_Status ();
			if (valueBytes != null) {
				doMsg.Value = Google.Protobuf.ByteString.CopyFrom (valueBytes, 0, valueBytes.Length);
			}
			return new PB_Message {
				DoMsg = doMsg
			};
		}

		public PB_Message CreateMessageForMisc ()
		{
			Misc_Message miscMsg = new Misc_Message ();
			return new PB_Message {
				MiscMsg = miscMsg
			};
		}

		public PB_Message CreateMessageForFtp ()
		{
			FTP_Message ftpMsg = new FTP_Message ();
			return new PB_Message {
				FtpMsg = ftpMsg
			};
		}

		/// <summary>
		/// The maxPacketLen default of 500 matches the fixed size CreateBlockMessage uses.
		/// </summary>
		public PB_Message CreateMessageForBlock (DataObjectIdType idType, int maxPacketLen = 500)
		{
			Block_Message blkMsg = new Block_Message ();
			blkMsg.DoType = MapDataObjectIdType (idType);
			blkMsg.PacketSizeMax = (uint)maxPacketLen;
			return new PB_Message {
				BlkMsg = blkMsg
			};
		}

		public PB_Message CreateMessageForBlock (List<RequestWriteDataObject> dataObjects, int maxPacketLen = 500)
		{
			// Entries are collected first and then handed to CreateBlockMessage, which sets the
			// count and packet fields.
			var doMessages = new Google.Protobuf.Collections.RepeatedField<DO_Message> ();
			string doType = "PRM";
			if (dataObjects != null && dataObjects.Count > 0) {
				foreach (var doMsg in dataObjects) {
					DO_Message doMessage = new DO_Message ();
					doMessage.Id = (uint)DataObjectInfo.GetIdNumber (doMsg.Identifier);
					doMessage.Value = Google.Protobuf.ByteString.CopyFrom (doMsg.Value);
					doMessages.Add (doMessage);
				}
			}
			return CreateBlockMessage (doMessages, doType);
		}

		public PB_Message CreateMessageForBlock (List<RequestLocalSimulation> dataObjects)
		{
			var doMessages = new Google.Protobuf.Collections.RepeatedField<DO_Message> ();
			string doType = "PRM";
			if (dataObjects != null && dataObjects.Count > 0) {
				// The first entry's identifier decides the block type for all entries.
				doType = dataObjects [0].Identifier;
				foreach (var doMsg in dataObjects) {
					DO_Message doMessage = new DO_Message ();
					doMessage.Id = (uint)DataObjectInfo.GetIdNumber (doMsg.Identifier);
					// Entries without a value are still sent, with only their id.
					if (doMsg.Value != null) {
						doMessage.Value = Google.Protobuf.ByteString.CopyFrom (doMsg.Value);
					}
					doMessages.Add (doMessage);
				}
			}
			return CreateBlockMessage (doMessages, doType);
		}

		public PB_Message CreateMessageForBlock (List<string> identifiers, bool enable)
		{
			var doMessages = new Google.Protobuf.Collections.RepeatedField<DO_Message> ();
			string doType = "PRM";
			if (identifiers != null && identifiers.Count > 0) {
				// As with simulations, the first identifier sets the type for the whole block.
				doType = identifiers.First ();
				foreach (var doId in identifiers) {
					DO_Message doMessage = new DO_Message ();
					doMessage.Id = (uint)DataObjectInfo.GetIdNumber (doId);
					doMessage.Value = Google.Protobuf.ByteString.CopyFrom ((byte)(enable ? 1 : 0));
					doMessages.Add (doMessage);
				}
			}
			return CreateBlockMessage (doMessages, doType);
		}

		/// <summary>
		/// Always describes a single, final packet: LastPacket is 1, PacketSizeMax is 500, and
		/// MaxDoCount equals the number of entries (0 for a null list).
		/// </summary>
		public PB_Message CreateBlockMessage (Google.Protobuf.Collections.RepeatedField<DO_Message> doMessages, string idType)
		{
			Block_Message msg = new Block_Message ();
			msg.PacketSizeMax = 500;
			msg.MaxDoCount = (uint)(doMessages?.Count ?? 0);
			msg.LastPacket = 1;
			msg.DoType = MapDataObjectIdType (idType);
			if (doMessages != null && doMessages.Count > 0)
				msg.DoMsg.AddRange (doMessages);
			return new PB_Message {
				BlkMsg = msg
			};
		}

		/// <summary>
		/// Removes the renlanix protocol header and return the protobuf part
		/// </summary>
		/// <returns>The byte array.</returns>
		/// <param name="renlanixProtocol">Renlanix protocol.</param>
		private byte[] GetProtobufByteArray (byte[] renlanixProtocol)
		{
			// For example, a 10-byte telegram yields the 6 bytes starting at index 4. A bare
			// 4-byte header yields an empty array rather than null.
			if (renlanixProtocol.Length < 4) {
				return null;
			}
			if (renlanixProtocol.Length == 4) {
				return new byte[0];
			}
			var result = new byte[renlanixProtocol.Length - 4];
			Array.Copy (renlanixProtocol, 4, result, 0, result.Length);
			return result;
		}

		#endregion

		/// <summary>
		/// Returns ResponseNewPending, null on a short or unparseable telegram, or whatever
		/// GetResponse builds from the service id and the collected ResponseInfo.
		/// </summary>
		protected override Response CreateResponse (byte[] responseData)
		{
			byte[] msg = responseData;
			byte byteFCL = 0;
			byte byteFCO = 0;
			ServiceIdent servId;
			ResponseInfo info = new ResponseInfo ();
			PB_Message pbMsg = null;

			if (msg.Length >= 4) {
				// A function pair of 7 and 15 is checked before any parsing, so a pending reply
				// needs no valid protobuf body.
				if (msg [2] == 7 && msg [3] == 15) {
					return new ResponseNewPending ();
				}
			}

			if (!GetProtobufMessage (responseData, out pbMsg, out byteFCL, out byteFCO)) {
				return null;
			}

			// The function class forms the high byte and the code the low byte. For example, class
			// 8 with code 1 gives 0x0801.
			servId = (ServiceIdent)((byteFCL << 8) + byteFCO);

			// An executor return code sets only the error. None of the message sections below are
			// read on this path.
			if (byteFCL == 0xFF) {    //0xFF is renlanix executor return code
				if (byteFCO == 2) {
					info.ErrorId = CommunicationError.InvalidEncryptionKeyError;
				} else {
					info.ErrorId = CommunicationError.UnknownExecutorError;
				}
			} else {
				//Fehlerbehandlung
				if (pbMsg.Result != E_REQ_RESULT.ReqAccepted && pbMsg.Result != 0) {
					// A result of 0 or ReqAccepted means success. Any other result keeps its raw
					// byte in info.Result and is mapped to an error id and message.
					info.Result = (byte)pbMsg.Result;
					switch (pbMsg.Result) {
					case E_REQ_RESULT.ReqDoErrRights:
					case E_REQ_RESULT.ReqWrongLevel:
						info.ErrorId = CommunicationError.UserLevelRequired;
						info.ErrorMessage = "Actuator declines service because of missing access rights (wrong userlevel)";
						break;
					case E_REQ_RESULT.ReqInvalid:
						info.ErrorId = CommunicationError.InvalidRequestError;
						info.ErrorMessage = "Actuator declines service because of invalid inut value (e.g. wrong code)";
						break;
					case E_REQ_RESULT.ReqLocked:
						info.ErrorId = CommunicationError.ActuatorLocked;
						info.ErrorMessage = "Actuator declines service because for a timelock is activ this request";
						break;
					case E_REQ_RESULT.ReqTimeout:
						info.ErrorId = CommunicationError.ResponseTimeoutOccurs;
						info.ErrorMessage = "Response timeout occurs while communication transfer";
						break;
					case E_REQ_RESULT.ReqDeclined:
						info.ErrorId = CommunicationError.RequestDeclined;
						info.ErrorMessage = "Communication request is declined (invalid operation under this conditions)";
						break;
					case E_REQ_RESULT.ReqSsRemote:
						info.ErrorId = CommunicationError.SelectorSwitchRemote;
						info.ErrorMessage = "Selector Switch is in wrong position to allow this operation";
						break;
					case E_REQ_RESULT.ReqWrongSize:
						info.ErrorId = CommunicationError.TelegramWrongSize;
						info.ErrorMessage = "Communication telegram has wrong size";
						break;
					default:
						info.ErrorId = CommunicationError.ActuatorReturnError;
						info.ErrorMessage = string.Format ("Actuator returns a result error: {0}", pbMsg.Result);
						break;
					}

					// For data-object function classes (8, 9, 10), a placeholder object with an
					// empty value carries the type identifier and result byte, so the caller still
					// gets an entry when the request fails.
					if (GetDataObjectOfFunctionClass (byteFCL) != E_DO_TYPE.DoTNone) {
						if (info.dataObject == null)
							info.dataObject = new ResponseReadDataObject ();
						info.dataObject.Identifier = DataObjectInfo.CreateIdTypeString (GetObjectType (byteFCL));
						info.dataObject.Value = new byte[0];
						info.dataObject.ResultByte = info.Result;
					}
				}

				if (pbMsg.DoMsg != null) {
					var doMsg = pbMsg.DoMsg;
					// An id of 0 is treated as no data object, so the message is skipped.
					if (doMsg.Id > 0) {
						if (info.dataObject == null)
							info.dataObject = new ResponseReadDataObject ();
						DataObjectIdType doType = GetObjectType (byteFCL);
						info.dataObject.Identifier = DataObjectInfo.CreateIdentifier (doType, (int)doMsg.Id);
						info.dataObject.Value = doMsg.Value.ToByteArray ();
						info.dataObject.ResultByte = (byte)doMsg.Result;
						// The status byte defaults to good. A bad status is reported, with a
						// ResponseStatusBad warning, only for non-parameter types.
						info.dataObject.StatusByte = GetStatusByte(E_DO_STATUS_VALUE.DoSvGood, E_DO_STATUS_INFO.DoSiUndef);
						if (doType != DataObjectIdType.Parameter && doMsg.Status != null && doMsg.Status.DoStatVal == E_DO_STATUS_VALUE.DoSvBad) {
							info.dataObject.StatusByte = GetStatusByte(E_DO_STATUS_VALUE.DoSvBad, doMsg.Status.DoStatInfo);
							info.WarningId = CommunicationError.ResponseStatusBad;
						}
					}
				}

				if (pbMsg.MiscMsg != null) {
					Misc_Message miscMsg = pbMsg.MiscMsg;
					info.InfoMisc = new ResponseInfoMisc ();
					// The user level, motion status and time are copied. The motion status is also
					// appended to Values as a single byte, truncated by the cast.
					info.InfoMisc.UserLevel = (uint)miscMsg.UserLevel;
					info.InfoMisc.MotionStatus = miscMsg.MotionStatus;
					info.InfoMisc.Time = ConvertDate (miscMsg.Time);
					if (info.Values == null)
						info.Values = new List<byte[]> ();
					info.Values.Add (new byte[] { (byte)miscMsg.MotionStatus });
				}
				if (pbMsg.BlkMsg != null) {
					var doType = MapDataObjectIdType (pbMsg.BlkMsg.DoType);
					Block_Message blkMsg = pbMsg.BlkMsg;
					// A block counts as finished when the device flags the last packet, or when
					// the result is a timeout, which stops further packet requests.
					info.InfoBlock = new ResponseInfoBlock () {
						DataObjectIdType = doType,
						MaxDataObjectsCount = blkMsg.MaxDoCount,
						PacketSizeMax = blkMsg.PacketSizeMax,
						PacketIdx = blkMsg.PacketIdx,
						IsCompleted = blkMsg.LastPacket > 0 || pbMsg.Result == E_REQ_RESULT.ReqTimeout,
						DataObjectInfos = new List<ResponseReadDataObject> ()
					};
					if (blkMsg.DoMsg != null) {
						foreach (var doMsg in blkMsg.DoMsg) {
							ResponseReadDataObject message = new ResponseReadDataObject ();
							message.Identifier = DataObjectInfo.CreateIdentifier (doType, (int)doMsg.Id);
							message.Value = doMsg.Value.ToByteArray ();
							message.ResultByte = (byte)doMsg.Result;
							message.StatusByte = GetStatusByte(E_DO_STATUS_VALUE.DoSvGood, E_DO_STATUS_INFO.DoSiUndef);
							// The status byte is built the same way as for a single data object:
							// good by default, and bad only for non-parameter types.
							if (doType != DataObjectIdType.Parameter && doMsg.Status != null && doMsg.Status.DoStatVal == E_DO_STATUS_VALUE.DoSvBad) {
								message.StatusByte = GetStatusByte(E_DO_STATUS_VALUE.DoSvBad, doMsg.Status.DoStatInfo);
								message.WarningId = CommunicationError.ResponseStatusBad;
							}
							// Per-entry errors distinguish only missing rights. Every other
							// non-accepted result becomes ActuatorReturnError with the code in the
							// message.
							if (doMsg.Result != E_REQ_RESULT.ReqAccepted && doMsg.Result != 0) {
								if (doMsg.Result == E_REQ_RESULT.ReqDoErrRights) {
									message.ErrorId = CommunicationError.UserLevelRequired;
									message.ErrorMessage = "Actuator declines dataobject service because of missing access rights (wrong userlevel)";
								} else {
									message.ErrorId = CommunicationError.ActuatorReturnError;
									message.ErrorMessage = string.Format ("Actuator returns a result error: {0}", doMsg.Result);
								}
							}
							info.InfoBlock.DataObjectInfos.Add (message);
						}
					}
				}
				if (pbMsg.FtpMsg != null) {
					var ftpMsg = pbMsg.FtpMsg;
					info.InfoFtp = new ResponseInfoFtp ();
					info.InfoFtp.StatusCode = (uint)ftpMsg.StatusCode;
					info.InfoFtp.Path = ftpMsg.FilePath;
					info.InfoFtp.PacketCount = ftpMsg.PacketCount;
					info.InfoFtp.PacketIdx = ftpMsg.PacketIdx;
					info.InfoFtp.PacketSize = ftpMsg.PacketSize;
					info.InfoFtp.PacketSizeLast = ftpMsg.PacketSizeLast;
					info.InfoFtp.Checksum = ftpMsg.Crc;
					info.InfoFtp.NoneStream = ftpMsg.NonStream;
					info.InfoFtp.Data = ftpMsg.Data?.ToByteArray ();
					// A transfer is complete once the packet index reaches the packet count, or on
					// any non-OK status. For example, index 3 of 3 is complete.
					info.InfoFtp.IsCompleted = ftpMsg.PacketIdx >= ftpMsg.PacketCount || ftpMsg.StatusCode != E_FTP_STATUSCODE.FtpStatuscodeOk;
					if (ftpMsg.FileInfo != null) {
						info.InfoFtp.DirectoryItem = new DirectoryItemInfo () {
							Name = ftpMsg.FileInfo.Name,
							Size = ftpMsg.FileInfo.Size,
							Attributes = ftpMsg.FileInfo.Attributes,
							LastModified = Utils.Common.Logic.Files.DeviceFileInfo.ConvertFromUint (ftpMsg.FileInfo.Date),
						};
					}
				}
			}

			return GetResponse (servId, info);
		}

		/// <summary>
		/// Maps id types to function classes 8, 9 and 10, the inverse of
		/// GetDataObjectOfFunctionClass. Unknown types give 0.
		/// </summary>
		override protected byte GetFunctionClass (DataObjectIdType dataObjectIdType)
		{
			switch (dataObjectIdType) {
			case DataObjectIdType.Parameter:
				return 8;
			case DataObjectIdType.ProcessValue:
				return 9;
			case DataObjectIdType.Channel:
				return 10;
			default:
				return 0;
			}
		}

		private string ConvertPath (string path, bool isDirectory = false)
		{
			// Slashes become backslashes, one pass collapses doubled backslashes, and leading ones
			// are trimmed. For example, "/dir//file.txt" becomes "dir\file.txt" and then gets a
			// leading backslash, giving "\dir\file.txt". Plain "file.txt" stays as it is.
			string inpPath = path.Replace ("/", "\\").Replace ("\\\\", "\\").TrimStart (new char[] { '\\' });
			if (isDirectory || inpPath.Contains ("\\")) {
				inpPath = "\\" + inpPath;
			}
			// Reachable only for an empty non-directory path. The result is then the root "\".
			if (string.IsNullOrEmpty (inpPath)) {
				inpPath = "\\";
			}
			return inpPath;
		}

        private System.DateTime ConvertDate(DateTime date) {
            // A missing time yields default(DateTime) instead of failing.
            if (date == null) {
                return new System.DateTime();
            }
            // The fields are passed straight to the System.DateTime constructor, which throws
            // ArgumentOutOfRangeException for a zero month or day or any other invalid
            // combination.
            return new System.DateTime((int)date.Year, (int)date.Month, (int)date.MDay, (int)date.Hours, (int)date.Mins, (int)date.Secs);
        }

		/// <summary>
		/// Only function classes 8, 9 and 10 denote data-object services. Every other class gives
		/// DoTNone, which CreateResponse uses to skip the placeholder object.
		/// </summary>
		private E_DO_TYPE GetDataObjectOfFunctionClass (byte fcl)
		{
			switch (fcl) {
			case 8:
				return E_DO_TYPE.DoTParameter;
			case 9:
				return E_DO_TYPE.DoTProcessvalue;
			case 10:
				return E_DO_TYPE.DoTChannel;
			default:
				return E_DO_TYPE.DoTNone;
			}
		}

		#region mapper

		/// <summary>
		/// Unknown protobuf types map to DataObjectIdType.NONE.
		/// </summary>
		public DataObjectIdType MapDataObjectIdType (E_DO_TYPE pbDoType)
		{
			switch (pbDoType) {
			case E_DO_TYPE.DoTParameter:
				return DataObjectIdType.Parameter;
			case E_DO_TYPE.DoTProcessvalue:
				return DataObjectIdType.ProcessValue;
			case E_DO_TYPE.DoTChannel:
				return DataObjectIdType.Channel;
			default:
				return DataObjectIdType.NONE;
			}
		}

		public E_DO_TYPE MapDataObjectIdType (DataObjectIdType doType)
		{
			switch (doType) {
			case DataObjectIdType.Parameter:
				return E_DO_TYPE.DoTParameter;
			case DataObjectIdType.ProcessValue:
				return E_DO_TYPE.DoTProcessvalue;
			case DataObjectIdType.Channel:
				return E_DO_TYPE.DoTChannel;
			default:
				return E_DO_TYPE.DoTNone;
			}
		}

		/// <summary>
		/// Parses the identifier string with DataObjectInfo.CreateIdType, then maps the result to
		/// its protobuf type, so an unrecognized string ends up as DoTNone.
		/// </summary>
		public E_DO_TYPE MapDataObjectIdType (string idType)
		{
			return MapDataObjectIdType (DataObjectInfo.CreateIdType (idType));
		}

		private byte GetStatusByte(E_DO_STATUS_VALUE value, E_DO_STATUS_INFO info)
		{
			// The status value goes into bit 7 and the info into the low bits. For example, a
			// value of 1 with an info of 5 gives 0x80 | 0x05 = 0x85, the inverse of the split in
			// GetPayloadRequestLocalSimulation.
			return (byte)((((byte)value) << 7) | ((byte)info));
		}

		#endregion

	}
}
