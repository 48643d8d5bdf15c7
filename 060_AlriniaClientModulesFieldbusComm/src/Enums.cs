/*
 * Converts text to enum values for display. GetEnum keeps the leading digits of the input when
 * there are any, parses the result case-insensitively, and accepts it only if it names a defined
 * member. GetEnumText returns that member's name, or "? (value)" when parsing fails.
 */
using System;
using System.Linq;
using System.Text;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public static class Enums
    {
        public static bool GetEnum<T>(string value, out T enumValue)
            where T : struct
        {
            var sb = new StringBuilder();

            enumValue = default;
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            // Digits are kept up to the first non-digit, so "3 Run" becomes "3". Text that does
            // not start with a digit is parsed unchanged as a member name.
            foreach (var c in value)
            {
                if (c < '0' || c > '9')
                {
                    break;
                }

                sb.Append(c);
            }

            if (sb.Length > 0)
            {
                value = sb.ToString();
            }

            if (Enum.TryParse<T>(value, true, out enumValue))
            {
                // This check is needed because TryParse accepts any number, even one with no
                // matching member.
                if (Enum.IsDefined(typeof(T), enumValue))
                {
                    return true;
                }
            }

            enumValue = default;
            return false;
        }

        public static string GetEnumText<T>(string value)
            where T : struct
            {
                if (GetEnum(value, out T e))
                {
                    return e.ToString();
                }

                return "? (" + value + ")";
            }

            public static string GetEnumText<T>(int value)
            where T : struct
        {
            return GetEnumText<T>(value.ToString());
        }
    }
}
