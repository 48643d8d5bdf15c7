/*
 * Two read observables for the Seven protocol that turn a data object's ID into a parameter number
 * and read that parameter through the communication manager. Both use the integer after the last
 * underscore of the ID as the ParameterId. DataObjectReadWithResultObservable turns the reply into
 * a ResponseReadDataObject with raw bytes and a mapped error code, and stores the bytes only on
 * success. DataObjectReadObservable returns the protocol response unchanged and, on success,
 * writes the typed value straight into the matching UiValue.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Read;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Services.Read
{
    internal class DataObjectReadWithResultObservable : DataObjectReadExObservableCore<ResponseReadDataObject>
    {
        private readonly SevenProtoCommunicationManager _communicationManager;

        public DataObjectReadWithResultObservable(DataObject dataObjectBase, SevenProtoCommunicationManager communicationManager) : base(dataObjectBase)
        {
            _communicationManager = communicationManager;
        }

        protected override async Task<ResponseReadDataObject> ReadAsync()
        {
            // For example, ID "Motor_12" splits into "Motor" and "12", giving addr 12. "Motor_x"
            // fails to parse, so null is returned and the device is never contacted. An ID with no
            // underscore, such as "42", is parsed whole.
            if (!int.TryParse(DataObject.ID.Split('_').Last(), out var addr)) return default;
            
            var resultParameter = await _communicationManager.ReadParameterAsync(
                new ReadParameterRequest { ParameterId = addr });

            // The typed value is flattened to raw bytes: UTF-8 for strings, BitConverter (platform
            // byte order) for float and int; an error response gives no bytes, and any other value
            // case throws.
            byte[] value = resultParameter.Code != ReadParameterResponseCode.Ok ? Array.Empty<byte>() : resultParameter.Value.ValueCase switch
            {
                ParameterValue.ValueOneofCase.StringValue => System.Text.Encoding.UTF8.GetBytes(resultParameter.Value.StringValue),
                ParameterValue.ValueOneofCase.FloatValue => BitConverter.GetBytes(resultParameter.Value.FloatValue),
                ParameterValue.ValueOneofCase.IntValue => BitConverter.GetBytes(resultParameter.Value.IntValue),
                _ => throw new InvalidDataException()
            };

            // Each protocol code maps to a CommunicationError, and any code not listed becomes
            // UnexpectedError.
            var errorCode = resultParameter.Code switch
            {
                ReadParameterResponseCode.Ok => CommunicationError.NoError,
                ReadParameterResponseCode.ReadAccessDenied => CommunicationError.InvalidAccessRights,
                ReadParameterResponseCode.ParamNotFound => CommunicationError.UnknownDataObject,
                _ => CommunicationError.UnexpectedError
            };

            // The returned ID is the parsed number as text, for example "12" rather than
            // "Motor_12". The status byte is always OK, and any failure is carried only in the
            // error byte.
            return new ResponseReadDataObject(addr.ToString(), value, (byte)ReadWriteState.OK, (byte)errorCode);
        }

        protected override bool OnNext(ResponseReadDataObject response)
        {
            // A null response comes from an ID that did not parse, and it reports false.
            if (response is null) return default;

            // If the response has an error, the stored value and state are left unchanged.
            if (!response.HasError)
            {
                DataObject.ValueAbstract.SetValueBase(response.Value, OriginOfValue.Actuator);
                // The state written here is the status byte, which ReadAsync always sets to OK.
                DataObject.ValueAbstract.ReadWriteState = (ReadWriteState)response.StatusByte;
            }

            return !response.HasError;
        }
    }
    
    
    public class DataObjectReadObservable : DataObjectReadObservableCore<ReadParameterResponse>
    {
        private readonly SevenProtoCommunicationManager _communicationManager;

        public DataObjectReadObservable(DataObject dataObjectBase, SevenProtoCommunicationManager communicationManager) : base(dataObjectBase)
        {
            _communicationManager = communicationManager;
        }

        protected override Task<ReadParameterResponse> ReadAsync()
        {
            // Same addressing as above: numeric suffix after the last underscore; otherwise a null
            // result is returned.
            if (!int.TryParse(DataObject.ID.Split('_').Last(), out var addr)) return Task.FromResult<ReadParameterResponse>(default);
            
            // The manager's task is returned directly, without being awaited here.
            return _communicationManager.ReadParameterAsync(
                new ReadParameterRequest { ParameterId = addr });
        }

        protected override bool OnNext(ReadParameterResponse response)
        {
            // A null response comes from an unparsed ID and reports false without changing the
            // value.
            if (response is null) return default;
            
            var success = response.Code == ReadParameterResponseCode.Ok;
            
            // For any code other than Ok, nothing is written and false is returned.
            if (success)
                switch (response.Value.ValueCase)
                {
                    case ParameterValue.ValueOneofCase.IntValue:
                        // Integer values go into a DataObjectValueScaled. Each cast throws if the
                        // data object holds a different value type, and the same holds for the
                        // float and string cases.
                        var longValue = response.Value.IntValue;
                        ((DataObjectValueScaled)DataObject.ValueAbstract).UiValue = longValue;
                        break;
                    case ParameterValue.ValueOneofCase.FloatValue:
                        ((DataObjectValueFloat)DataObject.ValueAbstract).UiValue = response.Value.FloatValue;
                        break;
                    case ParameterValue.ValueOneofCase.StringValue:
                        ((DataObjectValueString)DataObject.ValueAbstract).UiValue = response.Value.StringValue;
                        break;
                    default:
                        // An unknown value case throws even when the response code is Ok.
                        throw new InvalidDataException();
                }

            return success;
        }
    }
}
