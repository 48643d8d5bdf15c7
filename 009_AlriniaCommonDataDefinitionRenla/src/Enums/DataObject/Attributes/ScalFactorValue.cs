/*
 * Description attribute that also holds its scale factor parsed as a decimal.
 */
using System.ComponentModel;
using System.Globalization;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.Attributes
{
    public class ScalFactorValue : DescriptionAttribute
    {
        public const string InvalidString = "Invalid";

        public ScalFactorValue(string value)
        {
            DescriptionValue = value;

            // Invalid leaves DecimalValue null. Any other text must parse with a period as the
            // decimal point in every culture, so "0.01" gives 0.01.
            if (value != InvalidString)
            {
                DecimalValue = decimal.Parse(value, CultureInfo.InvariantCulture);
            }
        }

        public decimal? DecimalValue { get; set; }
    }
}
