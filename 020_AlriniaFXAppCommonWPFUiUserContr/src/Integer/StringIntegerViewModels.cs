/*
 * Two 8-bit subclasses of IntegerViewModel, one signed and one unsigned. Each sets its bounds from
 * sbyte or byte, parses text with the current culture, and formats output with the invariant
 * culture. Int8ViewModel reads text as short, so values outside the sbyte range still parse and
 * are then caught only by the bounds check in the Value setter.
 */
using System.Globalization;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Integer
{
    /// <summary>
    /// Helper classes for string integer handling: Signed 8 bit integer
    /// </summary>
    public class Int8ViewModel : IntegerViewModel
    {

        public Int8ViewModel()
        {
            // The bounds become -128 and 127.
            Minimum = sbyte.MinValue;
            Maximum = sbyte.MaxValue;
        }

        public override void ParseFromRawValue(string value)
        {
            // Text is read as short: "200" parses, Value becomes 200, ValueOutOfRange turns true
            // and HasValidValue reports false. Text such as "40000" makes short.Parse throw.
            short tempShort = short.Parse(value);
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
            // Because parsing goes through short, "200" gives "200", while "40000" or "abc" gives
            // "INVALID".
            if (TryParseFromRawValue(rawValue, out var integerValue) && integerValue != null)
                return integerValue.Value.ToString(CultureInfo.InvariantCulture);
            return "INVALID";
        }
    }

    /// <summary>
    /// Unsigned 8 bit integer input UI logic
    /// </summary>
    public class UInt8ViewModel : IntegerViewModel
    {
        public UInt8ViewModel()
        {
            Minimum = byte.MinValue;
            // The bounds become 0 and 255.
            Maximum = byte.MaxValue;
        }

        public override void ParseFromRawValue(string value)
        {
            // byte.Parse throws on "256", "-1", null or malformed text, and Value then stays as it
            // was.
            var tempByte = byte.Parse(value);
            Value = tempByte;
        }

        public override bool TryParseFromRawValue(string value)
        {
            return TryParseFromRawValue(value, out _);
        }

        public bool TryParseFromRawValue(string value, out byte? result)
        {
            result = null;
            if (!byte.TryParse(value, out var tempByte))
                return false;

            result = tempByte;
            return true;
        }

        public override string ToFormattedValue(string rawValue)
        {
            // "007" gives "7"; "256" fails byte.TryParse and gives "INVALID".
            if (TryParseFromRawValue(rawValue, out var integerValue) && integerValue != null)
                return integerValue.Value.ToString(CultureInfo.InvariantCulture);
            return "INVALID";
        }
    }
}
