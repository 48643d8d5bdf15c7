/*
 * Signed 32-bit variant of the integer input view model. Its range runs from int.MinValue to
 * int.MaxValue, it parses with int.Parse or int.TryParse, and it writes valid input back as
 * invariant-culture digits.
 */
using System.Globalization;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Integer
{
    /// <summary>
    /// 32 bit integer input UI logic
    /// </summary>
    public class Int32ViewModel : IntegerViewModel
    {
        public Int32ViewModel()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public override void ParseFromRawValue(string value)
        {
            // Throws for non-numeric text or values past the int range, such as "2147483648".
            var temp = int.Parse(value);
            Value = temp;
        }

        public override bool TryParseFromRawValue(string value)
        {
            return TryParseFromRawValue(value, out _);
        }

        public bool TryParseFromRawValue(string value, out int? result)
        {
            result = null;
            if (!int.TryParse(value, out var tempInt32))
                return false;

            result = tempInt32;
            return true;
        }

        public override string ToFormattedValue(string rawValue)
        {
            if (TryParseFromRawValue(rawValue, out var integerValue) && integerValue != null)
                return integerValue.Value.ToString(CultureInfo.InvariantCulture);
            // Placeholder display text whenever the raw value does not parse, null included.
            return "INVALID";
        }
    }
}
