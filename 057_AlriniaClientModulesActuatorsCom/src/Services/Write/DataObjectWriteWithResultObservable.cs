/*
 * Writes one data object's value to the device over the Seven protocol, like
 * DataObjectWriteObservable, but returns a ResponseWriteDataObjects whose ErrorId tells why a
 * write failed. The parameter id is parsed from the suffix of the object's ID, and the value is
 * converted to a ParameterValue. The device's response code is then translated into a
 * CommunicationError.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Write;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Services.Write
{
    public class DataObjectWriteWithResultObservable : DataObjectWriteExObservableCore
    {
        private readonly SevenProtoCommunicationManager _communicationManager;

        public DataObjectWriteWithResultObservable(DataObject dataObjectBase, IActuatorAuthorization authorization,
            SevenProtoCommunicationManager communicationManager) : base(dataObjectBase, authorization)
        {
            _communicationManager = communicationManager;
        }

        /// <summary>
        /// An unparsable id suffix yields InvalidInput before any request is sent. For example,
        /// "Mode_x" fails to parse, while "Mode_7" writes parameter 7.
        /// </summary>
        protected override async Task<IResponse> WriteValueAsync()
        {
            var valueIndex = DataObject.ID.Split('_');
            if (!int.TryParse(valueIndex[valueIndex.Length - 1], out var id))
                return new ResponseWriteDataObjects() {ErrorId = CommunicationError.InvalidInput};

            var writeResult = await _communicationManager.WriteParameterAsync(
                new WriteParameterRequest() {ParameterId = id, Value = GetValue(DataObject)});

            // Only Ok, WriteAccessDenied and InvalidValue have their own mapping. Every other
            // response code, including codes added later to WriteParameterResponseCode, becomes
            // UnexpectedError.
            return new ResponseWriteDataObjects()
            {
                ErrorId = writeResult.Code switch
                {
                    WriteParameterResponseCode.Ok => CommunicationError.Ok,
                    WriteParameterResponseCode.WriteAccessDenied => CommunicationError.InvalidAccessRights,
                    WriteParameterResponseCode.InvalidValue => CommunicationError.ValueIsInvalid,
                    _ => CommunicationError.UnexpectedError
                }
            };
        }

        /// <summary>
        /// This uses the same conversion rules as DataObjectWriteObservable.GetValue. Booleans
        /// become 1 or 0, null nullable numbers become 0, and an unsupported value type throws
        /// ArgumentOutOfRangeException, which escapes WriteValueAsync as an exception rather than
        /// as an ErrorId.
        /// </summary>
        private static ParameterValue GetValue(DataObject dataObjectBase)
        {
            var parameterValue = new ParameterValue();
            switch (dataObjectBase.ValueAbstract)
            {
                case DataObjectValueBool objValueBool:
                    parameterValue.IntValue = objValueBool.Value == true ? 1 : 0;
                    break;
                case DataObjectValueString objValueString:
                    parameterValue.StringValue = objValueString.Value;
                    break;
                case DataObjectValue<long?> objValueNullableLong:
                    parameterValue.IntValue = objValueNullableLong.Value ?? 0;
                    break;
                case DataObjectValue<long> objValueLong:
                    parameterValue.IntValue = objValueLong.Value;
                    break;
                case DataObjectValue<float?> objValueNullableFloat:
                    parameterValue.FloatValue = objValueNullableFloat.Value ?? 0;
                    break;
                case DataObjectValue<float> objValueFloat:
                    parameterValue.FloatValue = objValueFloat.Value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return parameterValue;
        }
    }
}
