using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Results;

namespace Alrinia.FX.App.Common.DataService.Firmware.Models
{
    /// <summary>
    /// One attempt to override a parameter value: whether it was set or the parameter is not
    /// present in the data definition, with the raw input string.
    /// </summary>
    public class ParameterOverrideResult
    {
        public ParameterOverrideResult(string name, string dataObjectId, string rawValue, ValueSetState valueSetState)
        {
            Name = name;
            DataObjectId = dataObjectId;
            RawValue = rawValue;
            ValueSetState = valueSetState;
        }

        public string Name { get; }

        public string DataObjectId { get; }

        public string RawValue { get; }

        public ValueSetState ValueSetState { get; }
    }
}
