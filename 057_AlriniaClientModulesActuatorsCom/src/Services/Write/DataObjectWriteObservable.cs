/*
 * Writes one data object's current value to the device over the Seven protocol and reports only
 * success or failure. The numeric parameter id is taken from the object's ID, the value is
 * converted to a protocol ParameterValue, and the result is true only when the device answers Ok.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Write;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Services.Write
{
    public class DataObjectWriteObservable : DataObjectWriteObservableCore
    {
        private readonly SevenProtoCommunicationManager _communicationManager;

        public DataObjectWriteObservable(DataObject dataObjectBase, IActuatorAuthorization authorization,
            SevenProtoCommunicationManager communicationManager) : base(dataObjectBase, authorization)
        {
            _communicationManager = communicationManager;
        }

        /// <summary>
        /// The parameter id is the text after the last underscore, so "Speed_Limit_42" gives 42,
        /// and an ID without underscores is parsed whole. An unparsable id returns false without
        /// contacting the device.
        /// </summary>
        protected override async Task<bool> WriteValueAsync()
        {
            var valueIndex = DataObject.ID.Split('_');
            if (!int.TryParse(valueIndex[valueIndex.Length - 1], out var id))
                return false;

            var response = await _communicationManager.WriteParameterAsync(
                new WriteParameterRequest() {ParameterId = id, Value = GetValue(DataObject)});

            return response.Code == WriteParameterResponseCode.Ok;
        }

        /// <summary>
        /// A bool becomes IntValue 1 or 0; any value that does not equal true, such as false,
        /// becomes 0. Null nullable numbers become 0. Any other value type throws
        /// ArgumentOutOfRangeException, which is not caught in WriteValueAsync and reaches its
        /// caller.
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
