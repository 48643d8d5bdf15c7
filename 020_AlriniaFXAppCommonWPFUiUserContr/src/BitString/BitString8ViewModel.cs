/*
 * Four view models fix the shared bit-string base at a width of 8, 16, 32 or 64 bits, and each one
 * reads decimal text into its own unsigned integer type. For each width, ParseFromRawValue throws
 * on bad text and stores the number in Value. The one-argument TryParseFromRawValue only reports
 * whether the text would parse. ToFormattedValue reuses the out-parameter overload to print
 * zero-padded hexadecimal, or the text INVALID. CheckAll sets Value to the number with every bit
 * of that width set. Only the 8-bit type needs an extra range check, because it parses into a
 * 16-bit ushort.
 */
using System;
using System.Globalization;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitString
{
    public class BitString8ViewModel : BitStringViewModel
    {
        public BitString8ViewModel()
            : base(8, EnumerationType.Standard)
        {
        }

        public BitString8ViewModel(System.Collections.Generic.IList<BitStringItem> items)
            : base(8, items, EnumerationType.Standard)
        {
        }

        public override void ParseFromRawValue(string value)
        {
            // Text that is not a whole number throws here, and numbers outside 0 to 65535, such as
            // 70000, throw an overflow error before the range check below runs.
            ushort ushortValue = ushort.Parse(value);
            // Values from 256 to 65535 fit a ushort but not eight bits: 300 reaches this line and
            // throws, while 255 is stored.
            if (ushortValue > 255) throw new InvalidOperationException("BS8 is limited to 255");

            Value = ushortValue;
        }

        public override bool TryParseFromRawValue(string value)
        {
            ushort? nullable;

            // The parsed value is discarded, so the call only answers whether the text is a
            // decimal number from 0 to 255.
            return this.TryParseFromRawValue(value, out nullable);
        }

        public override string ToFormattedValue(string rawValue)
        {
            ushort? bitString8;
            var parsedSucesfully = this.TryParseFromRawValue(rawValue, out bitString8);

            if (parsedSucesfully && bitString8.HasValue)
            {
                // The X format pads to HexStringLength digits; if that length is 2, the input "10"
                // gives 0x0A and "255" gives 0xFF.
                return "0x" + bitString8.Value.ToString("X" + this.HexStringLength.ToString(CultureInfo.InvariantCulture));
            }

            // Any text the parser rejects, such as "abc" or "256", is shown as this marker instead
            // of throwing.
            return "INVALID";
        }

        public bool TryParseFromRawValue(string value, out ushort? result)
        {
            // result stays null on every failure path, so HasValue matches the return value.
            result = null;

            ushort ushortValue;
            // TryParse turns format and overflow failures into false without throwing, and the
            // extra bound keeps the eight-bit range, so "256" also returns false.
            if (ushort.TryParse(value, out ushortValue) && ushortValue <= 255)
            {
                result = ushortValue;
                return true;
            }

            return false;
        }

        protected override void CheckAll()
        {
            // 255 is 0xFF, the eight-bit value with every flag set.
            Value = 255;
        }
    }

    public class BitString16ViewModel : BitStringViewModel
    {
        public BitString16ViewModel()
            : base(16, EnumerationType.Standard)
        {
        }

        public BitString16ViewModel(System.Collections.Generic.IList<BitStringItem> items)
            : base(16, items, EnumerationType.Standard)
        {
        }

        public override void ParseFromRawValue(string value)
        {
            // The ushort range is exactly 16 bits, so no extra bound is needed; text that is bad
            // or out of range throws from ushort.Parse.
            Value = ushort.Parse(value);
        }

        public override bool TryParseFromRawValue(string value)
        {
            ushort? nullable;

            return this.TryParseFromRawValue(value, out nullable);
        }

        public bool TryParseFromRawValue(string value, out ushort? result)
        {
            result = null;

            ushort ushortValue;
            // Every value ushort accepts, 0 to 65535, is a valid 16-bit string.
            if (ushort.TryParse(value, out ushortValue))
            {
                result = ushortValue;
                return true;
            }

            return false;
        }

        public override string ToFormattedValue(string rawValue)
        {
            ushort? bitString16;
            var parsedSucesfully = this.TryParseFromRawValue(rawValue, out bitString16);

            if (parsedSucesfully && bitString16.HasValue)
            {
                return "0x" + bitString16.Value.ToString("X" + this.HexStringLength.ToString(CultureInfo.InvariantCulture));
            }

            return "INVALID";
        }

        protected override void CheckAll()
        {
            // ushort.MaxValue is 0xFFFF, with all 16 bits set.
            Value = ushort.MaxValue;
        }
    }

    public class BitString32ViewModel : BitStringViewModel
    {
        public BitString32ViewModel()
            : base(32, EnumerationType.Standard)
        {
        }

        public BitString32ViewModel(System.Collections.Generic.IList<BitStringItem> items)
            : base(32, items, EnumerationType.Standard)
        {
        }

        public override void ParseFromRawValue(string value)
        {
            // uint.Parse rejects anything outside 0 to 4294967295, which is exactly the 32-bit
            // range.
            Value = uint.Parse(value);
        }

        public override string ToFormattedValue(string rawValue)
        {
            uint? bitString32;
            var parsedSucesfully = this.TryParseFromRawValue(rawValue, out bitString32);

            if (parsedSucesfully && bitString32.HasValue)
            {
                return "0x" + bitString32.Value.ToString("X" + this.HexStringLength.ToString(CultureInfo.InvariantCulture));
            }

            return "INVALID";
        }

        public override bool TryParseFromRawValue(string value)
        {
            uint? nullable;

            return this.TryParseFromRawValue(value, out nullable);
        }

        public bool TryParseFromRawValue(string value, out uint? result)
        {
            result = null;

            uint uintValue;
            if (uint.TryParse(value, out uintValue))
            {
                result = uintValue;
                return true;
            }

            return false;
        }

        protected override void CheckAll()
        {
            // uint.MaxValue, 0xFFFFFFFF, sets all 32 bits.
            Value = uint.MaxValue;
        }
    }

    public class BitString64ViewModel : BitStringViewModel
    {
        public BitString64ViewModel()
            : base(64, EnumerationType.Standard)
        {
        }

        public BitString64ViewModel(System.Collections.Generic.IList<BitStringItem> items)
            : base(64, items, EnumerationType.Standard)
        {
        }

        public override void ParseFromRawValue(string value)
        {
            // ulong.Parse covers the full 64-bit range, and text such as "18446744073709551616"
            // throws an overflow error.
            Value = ulong.Parse(value);
        }

        public override bool TryParseFromRawValue(string value)
        {
            ulong? nullable;

            return this.TryParseFromRawValue(value, out nullable);
        }

        public override string ToFormattedValue(string rawValue)
        {
            ulong? bitString64;
            var parsedSucesfully = this.TryParseFromRawValue(rawValue, out bitString64);

            if (parsedSucesfully && bitString64.HasValue)
            {
                // With a 64-bit value every hex digit counts, so ulong.MaxValue prints as sixteen
                // F digits after the 0x prefix.
                return "0x" + bitString64.Value.ToString("X" + this.HexStringLength.ToString(CultureInfo.InvariantCulture));
            }
            return "INVALID";
        }

        public bool TryParseFromRawValue(string value, out ulong? result)
        {
            result = null;

            ulong ulongValue;
            if (ulong.TryParse(value, out ulongValue))
            {
                result = ulongValue;
                return true;
            }

            return false;
        }

        protected override void CheckAll()
        {
            // ulong.MaxValue sets all 64 bits.
            Value = ulong.MaxValue;
        }
    }
}
