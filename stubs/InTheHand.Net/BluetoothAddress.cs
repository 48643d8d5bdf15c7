// Stand-in for 32feet.NET (InTheHand.Net): the 48-bit Bluetooth device address.
using System;
using System.Globalization;

namespace InTheHand.Net
{
    /// <summary>
    /// A 48-bit Bluetooth address. Parses "AABBCCDDEEFF", "AA:BB:CC:DD:EE:FF" and
    /// "AA-BB-CC-DD-EE-FF"; formats "N" (12 hex digits), "C" (colons) and "D" (dashes).
    /// </summary>
    public sealed class BluetoothAddress : IEquatable<BluetoothAddress>
    {
        private const ulong Mask = 0xFFFFFFFFFFFFUL;

        public BluetoothAddress(ulong address)
        {
            if (address > Mask)
                throw new ArgumentOutOfRangeException(nameof(address));
            Value = address;
        }

        public ulong Value { get; }

        public static BluetoothAddress Parse(string bluetoothString)
        {
            if (bluetoothString == null)
                throw new ArgumentNullException(nameof(bluetoothString));
            if (!TryParse(bluetoothString, out var result))
                throw new FormatException("bluetoothString is not a valid Bluetooth address.");
            return result;
        }

        public static bool TryParse(string bluetoothString, out BluetoothAddress result)
        {
            result = null;
            if (string.IsNullOrWhiteSpace(bluetoothString))
                return false;

            var s = bluetoothString.Trim();
            if (s.Length == 17)
            {
                var separator = s[2];
                if (separator != ':' && separator != '-')
                    return false;
                for (var i = 2; i < 17; i += 3)
                {
                    if (s[i] != separator)
                        return false;
                }

                s = s.Replace(separator.ToString(), string.Empty);
            }

            if (s.Length != 12)
                return false;

            if (!ulong.TryParse(s, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var value))
                return false;

            result = new BluetoothAddress(value);
            return true;
        }

        public override string ToString() => ToString("N");

        public string ToString(string format)
        {
            var hex = Value.ToString("X12", CultureInfo.InvariantCulture);
            switch (format)
            {
                case null:
                case "":
                case "N":
                    return hex;
                case "C":
                    return Join(hex, ':');
                case "D":
                    return Join(hex, '-');
                default:
                    throw new FormatException("Invalid format specified - must be either \"N\", \"C\" or \"D\".");
            }
        }

        private static string Join(string hex, char separator)
        {
            var parts = new string[6];
            for (var i = 0; i < 6; i++)
                parts[i] = hex.Substring(i * 2, 2);
            return string.Join(separator.ToString(), parts);
        }

        public bool Equals(BluetoothAddress other) => other != null && other.Value == Value;

        public override bool Equals(object obj) => Equals(obj as BluetoothAddress);

        public override int GetHashCode() => Value.GetHashCode();
    }
}
