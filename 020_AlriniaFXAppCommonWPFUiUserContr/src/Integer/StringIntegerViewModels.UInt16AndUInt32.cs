/*
 * Unsigned 16-bit and 32-bit variants of the integer input view model, each pairing a ushort or
 * uint range with matching parsing. ParseFromRawValue throws on bad text and stores the result in
 * Value. The Boolean TryParseFromRawValue only validates and leaves Value unchanged.
 * ToFormattedValue reuses the out overload to normalise text or return a placeholder.
 */
using System.Globalization;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Integer
{

    /// <summary>
    /// Unsigned 16 bit integer input UI logic
    /// </summary>
    public class UInt16ViewModel : IntegerViewModel
    {
        public UInt16ViewModel()
        {
            // The lower bound is 0, so the range is 0..65535.
            Minimum = ushort.MinValue;
            Maximum = ushort.MaxValue;
        }

        public override void ParseFromRawValue(string value)
        {
            // Negative text such as "-1" throws OverflowException, since ushort cannot hold it.
            var tempUint16 = ushort.Parse(value);
            Value = tempUint16;
        }

        public override bool TryParseFromRawValue(string value)
        {
            return TryParseFromRawValue(value, out _);
        }

        public bool TryParseFromRawValue(string value, out ushort? result)
        {
            result = null;
            // Fails instead of throwing, e.g. "70000" returns false with result still null.
            if (!ushort.TryParse(value, out var uint16))
                return false;

            result = uint16;
            return true;
        }

        public override string ToFormattedValue(string rawValue)
        {
            // For "007" this returns "7", since the parsed number is re-rendered without leading
            // zeros.
            if (TryParseFromRawValue(rawValue, out var integerValue) && integerValue != null)
                return integerValue.Value.ToString(CultureInfo.InvariantCulture);
            return "INVALID";
        }
    }

    /// <summary>
    /// Unsigned 32 bit integer input UI logic
    /// </summary>
    public class UInt32ViewModel : IntegerViewModel
    {
        public UInt32ViewModel()
        {
            Minimum = uint.MinValue;
            Maximum = uint.MaxValue;
        }

        public override void ParseFromRawValue(string value)
        {
            var tempUint32 = uint.Parse(value);
            Value = tempUint32;
        }

        public override bool TryParseFromRawValue(string value)
        {
            return TryParseFromRawValue(value, out _);
        }

        public bool TryParseFromRawValue(string value, out uint? result)
        {
            result = null;
            // Parses with the current culture's number rules, while ToFormattedValue writes with
            // the invariant culture.
            if (!uint.TryParse(value, out var tempUint32))
                return false;

            result = tempUint32;
            return true;
        }

        public override string ToFormattedValue(string rawValue)
        {
            if (TryParseFromRawValue(rawValue, out var integerValue) && integerValue != null)
                return integerValue.Value.ToString(CultureInfo.InvariantCulture);
            return "INVALID";
        }
    }
}
