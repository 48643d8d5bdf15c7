/*
 * Converts between "major.minor" version strings and a ushort whose high byte is the major part
 * and whose low byte is the minor part, each limited to 0x63 (99). For example, "2.5" packs to
 * 0x0205, and 0x0205 prints back as "02.05".
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public sealed class VersionHelper
    {
        private const string VersionSeparator = ".";
        private const ushort MaxVersion = 0x6363;
        private const byte MaxSingleValue = 0x63;

        // Can/BL-Version-Schreibweise ist ein Low-Byte/High-Byte
        public static ushort MakeWord(byte bLow, byte bHigh)
        {
            return (ushort)(bLow | (bHigh << 8));
        }

        public static ushort ParseVersion(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                throw new ArgumentException(nameof(version));
            }

            if (!version.Contains(VersionSeparator))
            {
                // A bare major number gets ".0" appended, so "3" parses as 0x0300.
                version = version + VersionSeparator + "0";
            }

            // Only the first "digits.digits" match is used, so "1.2.3" gives 1.2; an empty group,
            // as in ".5", makes byte.Parse throw, and a part above 255 overflows before the range
            // check runs.
            var regex = new Regex("(?<high>\\d*)\\.(?<low>\\d*)");

            var str1 = regex.Match(version).Result("${high}");
            var str2 = regex.Match(version).Result("${low}");

            var bh = byte.Parse(str1);
            if (bh > MaxSingleValue)
            {
                throw new ArgumentOutOfRangeException(nameof(version));
            }

            var bl = byte.Parse(str2);
            if (bl > MaxSingleValue)
            {
                throw new ArgumentOutOfRangeException(nameof(version));
            }

            return MakeWord(bl, bh);
        }

        public static string ParseVersion(ushort version)
        {
            // Only the whole word is range-checked, so a value such as 0x00FF passes and prints as
            // "00.255".
            if (version > MaxVersion)
            {
                throw new ArgumentOutOfRangeException(nameof(version));
            }

            var versions = BitConverter.GetBytes(version);

            // On little-endian hosts BitConverter returns the low byte first, so reversing the
            // bytes puts the major part first.
            Array.Reverse(versions);

            var sb = new StringBuilder();

            foreach (var ver in versions)
            {
                if (sb.Length > 0)
                {
                    sb.Append(VersionSeparator);
                }

                sb.AppendFormat("{0:d2}", ver);
            }

            return sb.ToString();
        }
    }
}
