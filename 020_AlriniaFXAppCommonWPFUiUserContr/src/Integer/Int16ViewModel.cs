/*
 * Signed 16-bit variant of the integer input view model. It sets the allowed range to the full
 * short range, parses raw text with short.Parse or short.TryParse, and writes valid input back in
 * invariant-culture form.
 */
using System.Globalization;
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Integer
{
    /// <summary>
    /// Signed 16 bit integer input UI logic
    /// </summary>
    public class Int16ViewModel : IntegerViewModel
    {
        public Int16ViewModel()
        {
            Minimum = short.MinValue;
            Maximum = short.MaxValue;
        }

        public override void ParseFromRawValue(string value)
        {
            // Throws for text that is not a whole number or lies outside -32768..32767, e.g.
            // "40000".
            var tempShort = short.Parse(value);
            Value = tempShort;
        }

        public override bool TryParseFromRawValue(string value)
        {
            return TryParseFromRawValue(value, out _);
        }

        public bool TryParseFromRawValue(string value, out short? result)
        {
            result = null;
            if (!short.TryParse(value, out var tempShort))
                return false;

            result = tempShort;
            return true;
        }

        public override string ToFormattedValue(string rawValue)
        {
            if (TryParseFromRawValue(rawValue, out var integerValue) && integerValue != null)
                return integerValue.Value.ToString(CultureInfo.InvariantCulture);
            // Returned for any text that fails to parse, such as "" or "12.5".
            return "INVALID";
        }
    }
}
