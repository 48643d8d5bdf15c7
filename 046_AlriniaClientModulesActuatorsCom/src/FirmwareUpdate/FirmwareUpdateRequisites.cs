/*
 * Holds the firmware file conventions for each device type: dialog filters, file name prefixes and
 * extensions. It also turns version text such as "V1.2.3a" into comparable numbers. All version
 * helpers share one regex: one packs major, minor and build into an integer, another maps the
 * optional suffix letter to an index, and MinVersionFullfilled combines both.
 */
using System.Text.RegularExpressions;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate
{
    public static class FirmwareUpdateRequisites
    {
        /// <summary>
        /// Each filter has the form "description|pattern", as used by file dialog Filter
        /// properties.
        /// </summary>
        public const string HexFileFilter = "Firmware Files(*.HEX)|*.HEX";
        public const string H86FileFilter = "Firmware Files(*.H86)|*.H86";
        public const string CompressedHexFileFilter = "Firmware Files(*.CHX)|*.CHX";
        public const string GblFileFilter = "OTA Firmware Files(*.GBL)|*.GBL";

        /// <summary>
        /// Imc6_Pro, Imc16_Pro and both Mwg types ignore isBootloader, and Mwg_Di and Mwg_Do share
        /// one prefix; unlisted types throw.
        /// </summary>
        public static string GetFileNameFilter(ImaticDeviceType deviceType, bool isBootloader)
        {
            switch (deviceType)
            {
                case ImaticDeviceType.Dim1:
                    return isBootloader ? "DIM01_BO_" : "DIM01O_";
                case ImaticDeviceType.Dim2:
                    return isBootloader ? "DIM02_BO_" : "DIM02O_";
                case ImaticDeviceType.Imc1:
                    return isBootloader ? "IMC01O_BL_" : "IMC01O_";
                case ImaticDeviceType.Imc2:
                    return isBootloader ? "IMC02O_BL_" : "IMC02O_";
                case ImaticDeviceType.Imc11:
                    return isBootloader ? "IMC11O_BL_" : "IMC11O_";
                case ImaticDeviceType.Imc21:
                    return isBootloader ? "IMC21O_BL_" : "IMC21O_";
                case ImaticDeviceType.Imc4:
                    return isBootloader ? "IMC04O_BL_" : "IMC04O_";
                case ImaticDeviceType.Imc14:
                    return isBootloader ? "IMC14O_BL_" : "IMC14O_";
                case ImaticDeviceType.Imc17:
                    return isBootloader ? "IMC17O_BL_" : "IMC17O_";
                case ImaticDeviceType.Imc6_Pro:
                    return "IMC06O_";
                case ImaticDeviceType.Imc16_Pro:
                    return "IMC16O_";
                case ImaticDeviceType.Mwg_Di:
                case ImaticDeviceType.Mwg_Do:
                    return "MWG_SDO_";
                default:
                    throw new System.ArgumentException($"Unsupported deviceType: {deviceType}");
            }
        }

        /// <summary>
        /// Returns the extension with its leading dot, matching the filter constants. Imc16_Pro has
        /// a prefix above but no case here, so like any unlisted type it throws.
        /// </summary>
        public static string GetFileExtension(ImaticDeviceType deviceType)
        {
            switch (deviceType)
            {
                case ImaticDeviceType.Dim1:
                case ImaticDeviceType.Dim2:
                    return ".H86";
                case ImaticDeviceType.Imc1:
                case ImaticDeviceType.Imc2:
                case ImaticDeviceType.Imc6_Pro:
                case ImaticDeviceType.Imc11:
                case ImaticDeviceType.Imc21:
                case ImaticDeviceType.Mwg_Di:
                case ImaticDeviceType.Mwg_Do:
                    return ".HEX";

                case ImaticDeviceType.Imc4:
                case ImaticDeviceType.Imc14:
                case ImaticDeviceType.Imc17:
                    return ".CHX";
                default:
                    throw new System.ArgumentException($"Unsupported deviceType: {deviceType}");
            }
        }

        public static MatchCollection GetVersionMatchCollectionFromString(string str)
        {
            // Matching ignores case, the unescaped dots match any single character, and group 4 is
            // an optional one-letter suffix.
            var pattern = @"V(\d{1,3}).(\d{1,3}).(\d{1,4})([a-z,A-Z]{0,1})";
            return Regex.Matches(str, pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Packs the first match as major * 1000000 + minor * 10000 + build, ignoring the letter,
        /// so "V2.15.312b" gives 2150312; -1 means no match.
        /// </summary>
        public static int GetVersionIntFromString(string str)
        {
            var matches = GetVersionMatchCollectionFromString(str);
            if (matches.Count > 0 && matches[0].Groups.Count >= 3
                                 && int.TryParse(matches[0].Groups[1].Value, out var major)
                                 && int.TryParse(matches[0].Groups[2].Value, out var minor)
                                 && int.TryParse(matches[0].Groups[3].Value, out var build))
            {
                return major * 1000000 + minor * 10000 + build;
            }

            return -1;
        }

        public static int GetVersionBuildIntFromString(string str)
        {
            var versionInt = GetVersionIntFromString(str);
            // The build sits in the last four decimal digits: 2150312 % 10000 = 312; with no
            // match, -1 % 10000 stays -1.
            return versionInt % 10000;
        }

        public static int GetVersionBuildCharIndexFromString(string str)
        {
            var matches = GetVersionMatchCollectionFromString(str);
            // Returns the suffix letter's alphabet position, -1 when the version has no letter,
            // and 0 when no version is found.
            if (matches.Count > 0 && matches[0].Groups.Count >= 4)
            {
                if (string.IsNullOrEmpty(matches[0].Groups[4].Value))
                {
                    return -1;
                }

                // Clearing bit 0x20 upper-cases the ASCII letter before subtracting 64: 'b' is
                // 0x62, becomes 0x42 = 66, giving 2.
                return (matches[0].Groups[4].Value[0] & ~0x20) - 64;
            }

            return 0;
        }

        /// <summary>
        /// Equal numeric parts fall back to the letter, where no letter (-1) ranks below 'a' (1),
        /// so "V1.2.3" does not fulfil "V1.2.3a". Any exception, such as a null string reaching
        /// Regex.Matches, yields false.
        /// </summary>
        public static bool MinVersionFullfilled(string version, string minVersion)
        {
            try
            {
                var currentVersionInt = GetVersionIntFromString(version);
                var minVersionInt = GetVersionIntFromString(minVersion);
                var currentVersionBuildChar = GetVersionBuildCharIndexFromString(version);
                var minVersionBuildChar = GetVersionBuildCharIndexFromString(minVersion);
                return currentVersionInt > minVersionInt
                       || (
                              currentVersionInt == minVersionInt
                              && currentVersionBuildChar >= minVersionBuildChar
                          );
            }
            catch (System.Exception)
            {
            }

            return false;
        }
    }
}
