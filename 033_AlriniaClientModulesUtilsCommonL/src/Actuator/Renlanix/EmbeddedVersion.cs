// The code defines a class "EmbeddedVersion" that handles versioning for an embedded device's firmware, data definition, and variant.
using System;
using System.Text;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix
{
    /// <summary>
    /// Parsed Renlanix Embedded Versions.
    /// </summary>
    public class EmbeddedVersion
    {
        /// <summary>
        /// Backing field of FirmwareVersion; its setter rebuilds FirmwareVersionWithoutRevision and
        /// both display strings from it.
        /// </summary>
        private Version? _firmwareVersion;
        /// <summary>
        /// Backing field of DataDefinitionVersion, whose setter rebuilds
        /// DataDefinitionVersionString.
        /// </summary>
        private Version? _dataDefinitionVersion;


        /// <summary>
        /// Firmware version without build revision (maximum 3 numbers).
        /// </summary>
        public Version? FirmwareVersionWithoutRevision { get; private set; }

        /// <summary>
        /// "-" stands for no firmware version; when parsing fails, the constructor stores the raw
        /// input text here instead.
        /// </summary>
        public string FirmwareVersionWith3Numbers { get; private set; } = "-";
        public string FirmwareVersionWith4Numbers { get; private set; } = "-";
        public string DataDefinitionVersionString { get; private set; } = "-";
        /// <summary>
        /// Assigned in each constructor before FirmwareVersion, because the FirmwareVersion setter
        /// reads VariantString; reversing the order would build the display strings without the
        /// variant prefix.
        /// </summary>
        public int? VariantNumber { get; }

        public bool HasFirmwareVersion => FirmwareVersion != null;
        public bool HasDataDefinitionVersion => DataDefinitionVersion != null;

        public Version? FirmwareVersion
        {
            get => _firmwareVersion;
            private set
            {
                _firmwareVersion = value;
                FirmwareVersionWithoutRevision = (value != null && value.Build >= 0)
                        ? new Version(value.Major, value.Minor, value.Build)
                        : null;

                if (value == null)
                {
                    FirmwareVersionWith3Numbers = "-";
                    FirmwareVersionWith4Numbers = "-";
                    return;
                }

                var sb = new StringBuilder();
                sb.Append(VariantString)
                    .Append(value.Major.ToString().PadLeft(2, '0'))
                    .Append('.')
                    .Append(value.Minor.ToString().PadLeft(2, '0'))
                    .Append('.')
                    .Append(value.Build.ToString().PadLeft(2, '0'));

                FirmwareVersionWith3Numbers = sb.ToString();

                // Continues the same builder, so the four-number form is the three-number form
                // plus "-" and the revision, e.g. "05-01.02.03-4".
                sb.Append('-').Append(value.Revision);

                FirmwareVersionWith4Numbers = sb.ToString();
            }
        }

        public Version? DataDefinitionVersion
        {
            get => _dataDefinitionVersion;
            private set
            {
                _dataDefinitionVersion = value;

                if (value == null)
                {
                    DataDefinitionVersionString = "-";
                    return;
                }

                // Only Major and Minor are kept: 3.14.2 becomes "03.14".
                DataDefinitionVersionString = GetVersionFromDataDefString(value);
            }
        }

        /// <summary>
        ///     Variant string with hyphen "12-".
        /// </summary>
        public string VariantString => GetVariantString(VariantNumber);

        /// <summary>
        /// Firmware version and data definition version,
        /// e.g. "05-01.02.03 01.02"
        /// </summary>
        public string CombinedString
        {
            // Missing parts show as "-", so a version with no firmware but data definition 1.2
            // gives "- 01.02".
            get
            {
                if (string.IsNullOrEmpty(FirmwareVersionWith3Numbers))
                {
                    return DataDefinitionVersionString;
                }

                if (string.IsNullOrEmpty(DataDefinitionVersionString))
                {
                    return FirmwareVersionWith3Numbers;
                }

                return FirmwareVersionWith3Numbers + " " + DataDefinitionVersionString;
            }
        }

        /// <summary>
        /// Empty or whitespace arguments leave the matching properties at their "-" and null
        /// defaults. If a string yields no Version, its raw text is shown in the display strings
        /// instead.
        /// </summary>
        public EmbeddedVersion(string firmwareVersionString, string dataDefinitionVersionString)
        {
            if (!string.IsNullOrWhiteSpace(firmwareVersionString))
            {
                GetVersionAndVariantFromFirmware(firmwareVersionString, out Version? parsedFirmwareVersion,
                    out int? parsedVariantNumber);
                // A variant can parse even when the version does not, e.g. "5-abc" keeps variant 5
                // with no firmware version.
                VariantNumber = parsedVariantNumber;

                FirmwareVersion = parsedFirmwareVersion;

                if (FirmwareVersion == null)
                {
                    FirmwareVersionWith3Numbers = firmwareVersionString;
                    FirmwareVersionWith4Numbers = firmwareVersionString;
                }
            }

            if (!string.IsNullOrWhiteSpace(dataDefinitionVersionString))
            {
                DataDefinitionVersion = GetDatadefVersion(dataDefinitionVersionString);
                if (DataDefinitionVersion == null)
                {
                    DataDefinitionVersionString = dataDefinitionVersionString;
                }
            }
        }


        /// <summary>
        /// Takes already parsed values; VariantNumber is assigned first for the same reason as in
        /// the other constructor.
        /// </summary>
        public EmbeddedVersion(int? variantNumber, Version? firmwareVersion, Version? dataDefinitionVersion)
        {
            VariantNumber = variantNumber;
            FirmwareVersion = firmwareVersion;
            DataDefinitionVersion = dataDefinitionVersion;
        }

        public static string GetVersionFromDataDefString(Version value)
        {
            // x, y -> xx.yy
            return value.Major.ToString().PadLeft(2, '0') + "." + value.Minor.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Example: 7 gives "07-", 123 gives "123-"; null gives an empty string, so no prefix is
        /// added.
        /// </summary>
        public static string GetVariantString(int? variant)
        {
            if (variant == null)
            {
                return string.Empty;
            }

            return variant.ToString().PadLeft(2, '0') + "-";
        }

        /// <summary>
        /// Both outputs stay null on empty input or an unrecognized layout. Only the text before
        /// the first space is used, split on '-' into an optional leading variant number, the
        /// version, and an optional trailing part appended as one more version component.
        /// </summary>
        public static void GetVersionAndVariantFromFirmware(string firmwareVersionString,
            out Version? firmwareVersion,
            out int? variantNumber)
        {
            variantNumber = null;
            firmwareVersion = null;

            if (string.IsNullOrEmpty(firmwareVersionString))
            {
                return;
            }

            // RST100 FW Version = 5-2.12.7 (24) DZ5 - last part is a build info from devicekit
            var parts = firmwareVersionString.Split(' ')[0].Split('-');

            var variantString = "";
            var firmwareVersionStringWithoutBuilInfo = "";
            switch (parts.Length)
            {
                case 1:
                    firmwareVersionStringWithoutBuilInfo = parts[0];
                    break;
                case 2 when parts[0].Split('.').Length > 1: // 12.34.56-1-millies
                    firmwareVersionStringWithoutBuilInfo = parts[0];
                    variantString = parts[1];
                    break;
                case 2 when int.TryParse(parts[0], out int result): // 12-34.56.78
                    variantNumber = result;
                    firmwareVersionStringWithoutBuilInfo = parts[1];
                    break;
                case 3 when int.TryParse(parts[0], out int result):
                    variantNumber = result;
                    firmwareVersionStringWithoutBuilInfo = parts[1];
                    variantString = parts[2];
                    break;
                default:
                    return;
            }

            var versionString = firmwareVersionStringWithoutBuilInfo;
            if (!string.IsNullOrEmpty(variantString))
            {
                // is variantString ex. "DZ5 (24)" -> first part Version of DD "DZ5"
                var variantStringParts = variantString?.Split(' ');

                versionString = versionString + "." + variantStringParts![0];
            }

            // Version.TryParse accepts two to four numeric components, so a non-numeric tail such
            // as in "1.2.3-DZ5", or a fifth component, fails here and the bare firmware part,
            // 1.2.3, is used instead.
            if (Version.TryParse(versionString, out var tmp))
            {
                firmwareVersion = tmp; // try to parse with version info from variantString 
            }
            else if (Version.TryParse(firmwareVersionStringWithoutBuilInfo, out var tmp2))
            {
                firmwareVersion = tmp2; // parse only with firmware version values 
            }
        }

        /// <summary>
        /// Leading zeros parse, so "01.02" gives 1.2; text that is not two to four numbers, e.g.
        /// "V1", returns null.
        /// </summary>
        public static Version? GetDatadefVersion(string dataDefinitionVersionString)
        {
            if (Version.TryParse(dataDefinitionVersionString, out var definitionVersion))
            {
                return definitionVersion;
            }

            return null;
        }

        public override string ToString()
        {
            // Uses the Version objects, so missing values appear as empty text, e.g. "FW 1.2.3 DD
            // Variant ".
            return $"FW {FirmwareVersion} DD {DataDefinitionVersion} Variant {VariantNumber}";
        }
    }
}
