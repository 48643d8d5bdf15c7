/*
 * Checks serial and order numbers against two accepted formats each. A serial is either four
 * digits, two letters and five digits making up the whole string, or two five-digit groups joined
 * by a hyphen at its start. An order number is nine digits or any all-digit string. The ref
 * overloads also cut a hyphenated serial down to the part the pattern matched.
 */
using System.Text.RegularExpressions;

namespace Alrinia.Common.General.Actuator
{
    public static class NumberValidator
    {
        private static readonly Regex RegexSerialNumber = new Regex(@"^[0-9]{5}\-[0-9]{5}");
        private static readonly Regex RegexOrderNumber = new Regex(@"^[0-9]{9}$");

        private static readonly Regex RegexSerialNumberBefore2022 = new Regex(@"^[0-9]{4}[A-Za-z]{2}[0-9]{5}$");
        private static readonly Regex RegexOrderNumberBefore2022 = new Regex(@"^\d+$");

        public static bool IsValidSerialNumber(ref string serialNumber)
        {
            if (string.IsNullOrEmpty(serialNumber))
            {
                return false;
            }
            if (IsValidSerialNumberWithDate(serialNumber))
            {
                return true;
            }

            // Reached only when the whole-string form failed. That form is never shortened, while
            // the hyphenated form may be.
            return IsValidSerialNumberWithoutDate(ref serialNumber);
        }

        public static bool IsValidSerialNumberWithoutDate(ref string serialNumber)
        {
            if (string.IsNullOrEmpty(serialNumber))
            {
                return false;
            }
            Match match = RegexSerialNumber.Match(serialNumber);
            if (match.Success)
            {
                // The hyphenated pattern is anchored only at the start, so trailing text is
                // dropped here: "12345-67890-A" is handed back as "12345-67890".
                serialNumber = match.Value;
                return true;
            }

            return false;
        }

        public static bool IsValidSerialNumberWithDate(string serialNumber)
        {
            if (string.IsNullOrEmpty(serialNumber))
            {
                return false;
            }

            if (RegexSerialNumberBefore2022.IsMatch(serialNumber))
            {
                return true;
            }

            return false;
        }

        public static bool IsValidSerialNumber(string serialNumber)
        {
            if (string.IsNullOrEmpty(serialNumber))
            {
                return false;
            }

            // Unlike the ref overload, a hyphenated serial with trailing text passes here without
            // being shortened.
            return RegexSerialNumberBefore2022.IsMatch(serialNumber) || RegexSerialNumber.IsMatch(serialNumber);
        }

        public static bool IsValidOrderNumber(string orderNumberStr)
        {
            if (string.IsNullOrEmpty(orderNumberStr))
            {
                return false;
            }

            return RegexOrderNumberBefore2022.IsMatch(orderNumberStr) || RegexOrderNumber.IsMatch(orderNumberStr);
        }
    }
}
