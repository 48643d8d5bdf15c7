/*
 * Reads and writes one actuator parameter, looked up by ID in the actuator's parameter repository,
 * over whichever of two transports the actuator's communication manager reports. On the legacy
 * transport each request gets up to three attempts, and after a failed attempt the link is sent
 * back to its entry point, pinged and, depending on the reply, switched into binary mode. On the
 * protobuf transport one request is sent. A read reply is stored into the data object's own value
 * with device origin, and the value written comes from the data object itself. Outcomes are
 * reported as CommunicationError codes.
 */
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Imatic.Protocol;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using DynamicData.Kernel;
using Google.Protobuf;
using DataObjectValue = Alrinia.Client.Modules.Communication.Imatic.Protocol.DataObjectValue;
using DataObjectValueBase = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValue;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Services
{
    /// <summary>
    /// The manager type is read from the actuator on every call, so each read or write follows
    /// whatever manager the actuator holds at that moment.
    /// </summary>
    public class DataObjectReadWriteServiceImatic
        : IDataObjectReadWriteService
    {
        /// <summary>
        /// Source of the data definition service, the parameter repository and the communication
        /// manager used by every method here.
        /// </summary>
        private readonly ImaticActuator _actuator;

        public DataObjectReadWriteServiceImatic(ImaticActuator actuator)
        {
            _actuator = actuator;
        }

        /// <summary>
        /// An unknown ID, or a missing service or repository, yields ServiceNotAvailable. The
        /// legacy path returns the raw reply bytes in a ReadValueResultByteArray. The protobuf path
        /// returns a plain ReadValueResult and leaves the value in ido.ValueAbstract.
        /// </summary>
        public async Task<ReadValueResult> ReadValueAsync(string ID, CancellationToken cancellationToken = default)
        {
            var ido = _actuator.ImaticDataDefinitionService?.ParameterRepository?.GetImatic(ID);
            if (ido == null)
            {
                return new ReadValueResult(CommunicationError.ServiceNotAvailable);
            }

            // A manager type other than Legacy or Protobuf throws ArgumentOutOfRangeException.
            switch (_actuator.CommunicationManager.Type)
            {
                case ImaticCommunicationManagerType.Legacy:
                {
                    var communicationManager = (Communication.Common.Logic.Imatic.Legacy.ImaticLegacyCommunicationManager)_actuator.CommunicationManager;

                    Communication.Common.Logic.Imatic.Legacy.Responses.ResponseReadDataObject response = null;
                    // i counts 3, 2, 1, which gives at most three sends. The recovery steps also
                    // run after the third failed send.
                    for (var i = 3; i > 0; i--)
                    {
                        var responseTask =
                            await communicationManager.SendAsync(new Communication.Common.Logic.Imatic.Legacy.Requests.RequestReadDataObject(ido.Slot, ido.Index, ido.StructIndex), cancellationToken);

                        // A reply of another response type, or a null reply, becomes null here and
                        // counts as a failed attempt.
                        response = responseTask as Communication.Common.Logic.Imatic.Legacy.Responses.ResponseReadDataObject;
                        if (response?.Code == Communication.Common.Logic.Imatic.Legacy.Responses.ReadDataObjectResponseCode.Ack)
                        {
                            return new ReadValueResultByteArray(response.Value, CommunicationError.Success);
                        }

                        // Cancellation stops the loop before recovery. The reply from that last
                        // attempt is still evaluated below.
                        if (cancellationToken.IsCancellationRequested)
                            break;

                        // Recovery navigates to the entry point, then pings with the argument 500.
                        // Binary mode is entered only when the ping answered and reported a
                        // non-binary mode, so a null ping skips that step on this read path.
                        await communicationManager.NavigateToEntryPointAsync();
                        var pingResponseTask = await communicationManager.SendPingAsync(500);

                        if (pingResponseTask != null && pingResponseTask.OperatorMode != Communication.Common.Logic.Imatic.Legacy.Models.ImaticOperatorMode.Binary)
                        {
                            await communicationManager.EnterBinaryModeAsync();
                        }
                    }

                    // Example: three non-Ack replies leave the third reply here, and its Value is
                    // returned with ProtocolError. If every attempt gave no usable reply, null
                    // bytes are returned with ProtocolError.
                    if (response != null)
                    {
                        if (response.Code == Communication.Common.Logic.Imatic.Legacy.Responses.ReadDataObjectResponseCode.Ack)
                        {
                            return new ReadValueResultByteArray(response.Value, CommunicationError.Success);
                        }

                        return new ReadValueResultByteArray(response.Value, CommunicationError.ProtocolError);
                    }

                    return new ReadValueResultByteArray(null, CommunicationError.ProtocolError);
                }

                case ImaticCommunicationManagerType.Protobuf:
                {
                    var responseTask =
                        await ((ImaticProtobufCommunicationManager)_actuator.CommunicationManager)
                            .SendAsync(new Communication.Common.Logic.Imatic.Protocol.Models.ImaticRequest(new Communication.Imatic.Protocol.Request
                            {
                                ReadDataObject = new ReadDataObjectRequest
                                {
                                    Slot = ido.Slot,
                                    Index = ido.Index,
                                    StructIndex = ido.StructIndex
                                }
                            }), cancellationToken);

                    // SetValue changes the stored value only when the reply code is Success. Its
                    // bool result is not used, and the status is worked out again on the next
                    // line.
                    SetValue(responseTask?.ReadDataObject, ido.ValueAbstract);

                    return new ReadValueResult(responseTask?.ReadDataObject?.Code == ReadDataObjectResponseCode.Success ? CommunicationError.Success : CommunicationError.ProtocolError);
                }

                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The lookup here has no null-conditional guards. An ID missing from the repository
        /// returns ProtocolErrorWrongDataFormat. Only the legacy path sends valueBytes, while the
        /// protobuf path sends the value held by the data object.
        /// </summary>
        public async Task<CommunicationError> WriteValueAsync(string ID, string valueString, byte[] valueBytes, CancellationToken cancellationToken = default)
        {
            var ido = _actuator.ImaticDataDefinitionService.ParameterRepository.GetImatic(ID);
            if (ido == null)
            {
                return CommunicationError.ProtocolErrorWrongDataFormat;
            }

            var result = _actuator.CommunicationManager.Type switch
            {
                ImaticCommunicationManagerType.Legacy => await GetLegacyTask((Communication.Common.Logic.Imatic.Legacy.ImaticLegacyCommunicationManager)_actuator.CommunicationManager, ido, valueBytes, cancellationToken),
                ImaticCommunicationManagerType.Protobuf => await GetProtoTask((ImaticProtobufCommunicationManager)_actuator.CommunicationManager, ido, cancellationToken),
                _ => throw new System.ArgumentOutOfRangeException()
            };

            // Only true maps to Success. Both false and null map to ProtocolError.
            return result == true ? CommunicationError.Success : CommunicationError.ProtocolError;
        }

        /// <summary>
        /// The value to write is built by GetValue from the data object. A null reply or a missing
        /// WriteDataObject makes the lifted comparison false, so this returns true or false, never
        /// null.
        /// </summary>
        private async Task<bool?> GetProtoTask(ImaticProtobufCommunicationManager communicationManager, DataObjectImatic ido, CancellationToken cancellationToken)
        {
            var value = GetValue(ido);

            return (await communicationManager.SendAsync(new Communication.Common.Logic.Imatic.Protocol.Models.ImaticRequest(new Communication.Imatic.Protocol.Request
            {
                WriteDataObject = new WriteDataObjectRequest
                {
                    Slot = ido.Slot,
                    Index = ido.Index,
                    StructIndex = ido.StructIndex,
                    Value = value
                }
            }), cancellationToken))?.WriteDataObject?.Code == WriteDataObjectResponseCode.Success;
        }

        /// <summary>
        /// Uses the same three-attempt loop as the legacy read. Here the ping uses the manager's
        /// default argument, and binary mode is also entered when the ping returns null.
        /// </summary>
        private async Task<bool?> GetLegacyTask(Communication.Common.Logic.Imatic.Legacy.ImaticLegacyCommunicationManager communicationManager, DataObjectImatic ido, byte[] valueBytes, CancellationToken cancellationToken)
        {
            for (var i = 3; i > 0; i--)
            {
                var responseTask =
                    await communicationManager.SendAsync(
                        new Communication.Common.Logic.Imatic.Legacy.Requests.RequestWriteDataObject(ido.Slot, ido.Index,
                            valueBytes, ido.StructIndex), cancellationToken);

                // Success needs both a ResponseWriteDataObject and an Ack code. Any other reply
                // type counts as a failed attempt.
                if (responseTask is Communication.Common.Logic.Imatic.Legacy.Responses.ResponseWriteDataObject response && response.Code == Communication.Common.Logic.Imatic.Legacy.Responses.WriteDataObjectResponseCode.Ack)
                {
                    return true;
                }

                if (cancellationToken.IsCancellationRequested)
                    break;

                await communicationManager.NavigateToEntryPointAsync();
                var pingResponseTask = await communicationManager.SendPingAsync();

                if (pingResponseTask == null || pingResponseTask.OperatorMode != Communication.Common.Logic.Imatic.Legacy.Models.ImaticOperatorMode.Binary)
                {
                    await communicationManager.EnterBinaryModeAsync();
                }
            }

            // Reached after three failed attempts, or earlier when cancellation interrupts the
            // loop.
            return false;
        }

        /// <summary>
        /// Maps the data object's value subtype onto the protobuf oneof. Decimal, enum, bitstring
        /// and IPv4 all go through GetValueAsDecimal, with a missing value becoming 0. The cast to
        /// long drops the fraction, so 12.7 is sent as 12. A null bool is sent as false and a null
        /// float as 0. Any other subtype throws ArgumentOutOfRangeException.
        /// </summary>
        private static DataObjectValue GetValue(DataObject dataObjectBase)
        {
            return dataObjectBase.ValueAbstract switch
            {
                DataObjectValueBool dataObjectValueBool => new DataObjectValue { Bool = dataObjectValueBool.Value ?? false },
                DataObjectValueDecimal _ or DataObjectValueEnum _ or DataObjectValueBitstring _ or DataObjectValueIpv4 _ => new DataObjectValue { Number = (long)dataObjectBase.ValueAbstract.GetValueAsDecimal().ValueOr(decimal.Zero) },
                DataObjectValueString dataObjectValueString => new DataObjectValue { String = dataObjectValueString.Value },
                DataObjectValueFloat dataObjectValueFloat => new DataObjectValue { Float = dataObjectValueFloat.Value ?? 0.0f },
                DataObjectValueOctet dataObjectValueOctet => new DataObjectValue { Bytes = ByteString.CopyFrom(dataObjectValueOctet.Value) },
                _ => throw new System.ArgumentOutOfRangeException()
            };
        }

        /// <summary>
        /// Returns false and leaves the value untouched when the reply is null or its code is not
        /// Success. String and Number go through the base SetValueBase as text, so Number 42
        /// arrives as "42". Bool, Bytes and Float cast value to the matching subtype, and a subtype
        /// that does not match throws InvalidCastException.
        /// </summary>
        private bool SetValue(ReadDataObjectResponse response, DataObjectValueBase value)
        {
            if (response?.Code != ReadDataObjectResponseCode.Success)
            {
                return false;
            }

            switch (response.Value.DataCase)
            {
                case DataObjectValue.DataOneofCase.String:
                    value.SetValueBase(response.Value.String, OriginOfValue.Device);
                    break;

                case DataObjectValue.DataOneofCase.Number:
                    value.SetValueBase(response.Value.Number.ToString(), OriginOfValue.Device);
                    break;

                case DataObjectValue.DataOneofCase.Bool:
                    ((DataObjectValueBool)value).SetValueBase(response.Value.Bool, OriginOfValue.Device);
                    break;

                case DataObjectValue.DataOneofCase.Bytes:
                    ((DataObjectValueOctet)value).SetValueBase(response.Value.Bytes.ToByteArray(), OriginOfValue.Device);
                    break;

                case DataObjectValue.DataOneofCase.Float:
                    ((DataObjectValueFloat)value).SetValueBase(response.Value.Float, OriginOfValue.Device);
                    break;

                // A reply whose oneof is empty or of an unrecognised case throws rather than
                // returning false.
                case DataObjectValue.DataOneofCase.None:
                default:
                    throw new System.ArgumentOutOfRangeException();
            }

            return true;
        }
    }
}
