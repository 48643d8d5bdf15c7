using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Services.DataObjects
{
    /// <summary>
    /// Reads and writes data objects of a Seven actuator as protocol parameters: the number of the
    /// data object id ("PRM_5807", "PZD_2098") is the parameter id. Read values come back in the
    /// byte form of the data object's own value type; written values go out as a string, a float
    /// or an integer, by that type. Kept with the Seven actuator, the only part that has both the
    /// Seven protocol and the Renlanix data definitions.
    /// </summary>
    public class DataObjectReadWriteServiceSeven : IDataObjectReadWriteService
    {
        private readonly SevenProtoCommunicationManager _communicationManager;
        private readonly DataDefinitionServiceRenlanix _dataDefinitionService;

        public DataObjectReadWriteServiceSeven(SevenProtoCommunicationManager communicationManager,
            DataDefinitionServiceRenlanix dataDefinitionService)
        {
            _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
            _dataDefinitionService = dataDefinitionService ?? throw new ArgumentNullException(nameof(dataDefinitionService));
        }

        public async Task<ReadValueResult> ReadValueAsync(string ID, CancellationToken cancellationToken = default)
        {
            var dataObject = _dataDefinitionService.DataObjectRepository.Get(ID);
            if (dataObject == null)
                return new ReadValueResult(CommunicationError.DataObjectIdNotFound);

            var response = await _communicationManager.ReadParameterAsync(
                new ReadParameterRequest { ParameterId = DataObjectHelper.GetDataObjectId(ID) }, cancellationToken);

            // No answer within the protocol's time-out.
            if (response == null)
                return new ReadValueResult(CommunicationError.Timeout);

            switch (response.Code)
            {
                case ReadParameterResponseCode.Ok:
                    break;
                case ReadParameterResponseCode.ParamNotFound:
                    return new ReadValueResult(CommunicationError.UnknownDataObject);
                case ReadParameterResponseCode.ReadAccessDenied:
                    return new ReadValueResult(CommunicationError.InvalidAccessRights);
                default:
                    return new ReadValueResult(CommunicationError.ReadError);
            }

            // The device's value is parsed by a detached copy of the data object's value, so the
            // data object itself only changes when the caller applies the result.
            var value = dataObject.ValueAbstract.CloneWithInitialProperties(false);
            if (response.Value == null || !value.SetValue(ToText(response.Value)))
                return new ReadValueResult(CommunicationError.UnknownResponseData);

            return new ReadValueResultByteArray(value.GetValueAsByteArray(), CommunicationError.Ok);
        }

        public async Task<CommunicationError> WriteValueAsync(string ID, string valueString, byte[] valueBytes,
            CancellationToken cancellationToken = default)
        {
            var dataObject = _dataDefinitionService.DataObjectRepository.Get(ID);
            if (dataObject == null)
                return CommunicationError.DataObjectIdNotFound;

            var parameterValue = ToParameterValue(dataObject.ValueAbstract, valueString);
            if (parameterValue == null)
                return CommunicationError.ValueIsInvalid;

            var response = await _communicationManager.WriteParameterAsync(new WriteParameterRequest
            {
                ParameterId = DataObjectHelper.GetDataObjectId(ID),
                Value = parameterValue
            }, cancellationToken);

            if (response == null)
                return CommunicationError.Timeout;

            return response.Code switch
            {
                WriteParameterResponseCode.Ok => CommunicationError.Ok,
                WriteParameterResponseCode.ParameterNotFound => CommunicationError.UnknownDataObject,
                WriteParameterResponseCode.WriteAccessDenied => CommunicationError.InvalidAccessRights,
                WriteParameterResponseCode.InvalidValue => CommunicationError.ValueIsInvalid,
                _ => CommunicationError.WriteError
            };
        }

        private static string ToText(ParameterValue value)
        {
            return value.ValueCase switch
            {
                ParameterValue.ValueOneofCase.StringValue => value.StringValue,
                ParameterValue.ValueOneofCase.FloatValue => value.FloatValue.ToString(CultureInfo.InvariantCulture),
                ParameterValue.ValueOneofCase.IntValue => value.IntValue.ToString(CultureInfo.InvariantCulture),
                _ => null
            };
        }

        /// <summary>
        /// Text values go out as text, float values as float, every other type (numbers, lists,
        /// flags) as an integer. Null when the string does not fit the type.
        /// </summary>
        private static ParameterValue ToParameterValue(DataObjectValue value, string valueString)
        {
            if (valueString == null)
                return null;

            switch (value)
            {
                case DataObjectValueString:
                    return new ParameterValue { StringValue = valueString };
                case DataObjectValueFloat:
                    return float.TryParse(valueString, NumberStyles.Float, CultureInfo.InvariantCulture, out var f)
                        ? new ParameterValue { FloatValue = f }
                        : null;
                default:
                    if (bool.TryParse(valueString, out var flag))
                        return new ParameterValue { IntValue = flag ? 1 : 0 };
                    return decimal.TryParse(valueString, NumberStyles.Number, CultureInfo.InvariantCulture, out var number)
                        ? new ParameterValue { IntValue = (long)decimal.Truncate(number) }
                        : null;
            }
        }
    }
}
