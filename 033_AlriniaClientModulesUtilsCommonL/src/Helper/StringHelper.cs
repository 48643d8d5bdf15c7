/*
 * String utilities for collapsing runs of whitespace into one space, checking that a string holds
 * only digits, and copying a string into a SecureString.
 */
using System;
using System.Security;
using System.Text.RegularExpressions;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class StringHelper
    {
        private static readonly Regex Regex = new Regex("^[0-9]+$", RegexOptions.Compiled);

        public static string ReplaceMultipleWhitespaces(string source)
        {
            return Regex.Replace(source, @"\s+", " ");
        }
        public static bool IsNumeric(string source)
        {
            // The compiled pattern accepts only one or more ASCII digits, so "", "-1" and "1.5"
            // give false; because $ also matches before a final newline, "12\n" gives true, and a
            // null source throws.
            return Regex.IsMatch(source);
        }
        // https://stackoverflow.com/a/818796
        public static SecureString ToSecureString(this string source)
        {
            // Null, empty or whitespace-only input returns null rather than an empty SecureString.
            if (string.IsNullOrWhiteSpace(source))
            {
                return null;
            }

            var result = new SecureString();
            foreach (var c in source)
            {
                result.AppendChar(c);
            }

            return result;
        }
    }
}
