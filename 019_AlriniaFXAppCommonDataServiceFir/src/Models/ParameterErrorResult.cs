namespace Alrinia.FX.App.Common.DataService.Firmware.Models
{
    /// <summary>
    /// A parameter written with an invalid value: its name and ID, the raw input string, the
    /// value shown and the validation error text.
    /// </summary>
    public class ParameterErrorResult
    {
        public ParameterErrorResult(string name, string dataObjectId, string rawValue, string displayValue, string errorText)
        {
            Name = name;
            DataObjectId = dataObjectId;
            RawValue = rawValue;
            DisplayValue = displayValue;
            ErrorText = errorText;
        }

        public string Name { get; }

        public string DataObjectId { get; }

        public string RawValue { get; }

        public string DisplayValue { get; }

        public string ErrorText { get; }
    }
}
