/*
 * Wraps a parsed device configuration dataset from a snapshot and answers lookups on it.
 * GetDataObject builds an identifier from a data object number and a DataObjectType, then finds
 * the first matching entry in Dataset.DataObjects. The string, status and numeric getters all read
 * that one match, and the ParamID overloads choose the object type from the enum name. The
 * firmware version comes from the firmware-version entry in Dataset.Parameter, and the creation
 * time from the dataset timestamp. ConvertToCSVAsync writes each entry of Dataset.Parameter as an
 * id;value row.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using MoreLinq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Parameters;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot
{
    public class SnapshotDetailFileDeviceConfig : SnapshotDetailFile
    {
        /// <summary>
        /// Set once by the constructor; every lookup below reads it without a null check, so it
        /// must be supplied.
        /// </summary>
        public FileDatasetRenlanix Dataset { get; }

        public SnapshotDetailFileDeviceConfig(string fileName, string serialNumber, string orderNumber, ProductType productType, int? variant,
            DeviceIdentType deviceIdentType, bool isValid, FileDatasetRenlanix dataset) : base(fileName, ControlFileType.DeviceConfigFile, serialNumber, orderNumber, productType, variant, deviceIdentType, isValid)
        {
            Dataset = dataset;
        }

        /// <summary>
        /// Returns null both when the object is missing or blank and when its text is not a plain
        /// unsigned 32-bit integer: "42" gives 42, while "-1", "4.5" or "5000000000" give null.
        /// </summary>
        public uint? GetNumericValue(ushort nr, DataObjectType dataObjectType = DataObjectType.Parameter)
        {
            string stringValue = GetStringValue(nr, dataObjectType);
            if (string.IsNullOrWhiteSpace(stringValue))
            {
                return null;
            }

            uint? result = null;
            if (uint.TryParse(stringValue, out uint uintValue))
            {
                result = uintValue;
            }

            return result;
        }

        /// <summary>
        /// Reads a data object named by its ParamID: the PZD_ prefix selects process data, any other
        /// prefix a parameter; the number is the enum value.
        /// </summary>
        public uint? GetNumericValue(ParamID paramId)
        {
            return GetNumericValue((ushort)paramId, GetDataObjectType(paramId));
        }

        public string GetStringValue(ParamID paramId)
        {
            return GetStringValue((ushort)paramId, GetDataObjectType(paramId));
        }

        /// <summary>
        /// Uses the enum member's name; a ParamID value with no defined name prints as digits, has
        /// no PZD_ prefix and is therefore looked up as a parameter.
        /// </summary>
        private static DataObjectType GetDataObjectType(ParamID paramId)
        {
            return paramId.ToString().StartsWith("PZD_") ? DataObjectType.PZD : DataObjectType.Parameter;
        }

        /// <summary>
        /// Null when no data object with that number and type exists.
        /// </summary>
        public int? GetStatusByteValue(ushort dataObjectNumber, DataObjectType dataObjectType = DataObjectType.Parameter)
        {
            var dataObject = GetDataObject(dataObjectNumber, dataObjectType);
            return dataObject?.Status;
        }

        public string GetStringValue(ushort nr, DataObjectType dataObjectType = DataObjectType.Parameter)
        {
            var dataObject = GetDataObject(nr, dataObjectType);
            return dataObject?.Value;
        }

        public FileDataObjectValueRenlanix GetDataObject(ushort dataObjectNumber, DataObjectType dataObjectType = DataObjectType.Parameter)
        {
            // The identifier combines the object type and number, so the same number can name
            // different objects under Parameter and PZD.
            IdentifierSplit identifierSplit = DataObjectHelper.Create(dataObjectType, dataObjectNumber);

            // If several entries share the identifier, the first one wins; null when none matches.
            return Dataset.DataObjects.FirstOrDefault(x => x.Id == identifierSplit.Identifier);
        }

        public string GetFirmwareVersionString()
        {
            // Null when the dataset has no firmware-version parameter.
            return Dataset.Parameter.FirstOrDefault(x => x.Id == DataObjectHelper.GetIdentifier(DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1759_FirmwareVersion))?.Value;
        }

        public Version GetFirmwareVersion()
        {
            string version = GetFirmwareVersionString();

            if (version is null)
            {
                return null;
            }

            // Only the version is kept; the variant parsed alongside it is discarded.
            EmbeddedVersion.GetVersionAndVariantFromFirmware(version, out Version v, out int? _);
            return v;
        }

        public DateTime? GetCreationTime()
        {
            // Parsing tries the invariant culture first, then en-GB, en-US and de-DE, and the
            // first success wins. An ambiguous value such as 03/04 with a year is read month-first
            // by the invariant culture and never reaches the day-first en-GB attempt. Only the
            // later attempts tolerate surrounding white space.
            if (!DateTime.TryParse(Dataset.Timestamp, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time))
            {
                if (!DateTime.TryParse(Dataset.Timestamp, new CultureInfo("en-GB"), DateTimeStyles.AllowWhiteSpaces, out time))
                {
                    if (!DateTime.TryParse(Dataset.Timestamp, new CultureInfo("en-US"), DateTimeStyles.AllowWhiteSpaces, out time))
                    {
                        if (!DateTime.TryParse(Dataset.Timestamp, new CultureInfo("de-DE"), DateTimeStyles.AllowWhiteSpaces, out time))
                        {
                            // Reached when every culture fails, including a null or empty
                            // timestamp.
                            return null;
                        }
                    }
                }
            }

            return time;
        }

        /// <summary>
        /// Writes "&lt;serialNumber&gt;_DeviceConfig.csv" in UTF-8 into the given folder and
        /// overwrites any existing file. Creating the folder happens outside the try block, so
        /// exceptions from that step propagate, while failures while writing return false.
        /// </summary>
        public async override Task<bool> ConvertToCSVAsync(string path, string serialNumber)
        {
            Directory.CreateDirectory(path);
            path = Path.Combine(path, serialNumber + "_DeviceConfig.csv");

            try
            {
                using (StreamWriter stream = new StreamWriter(path, false, Encoding.UTF8))
                {
                    await stream.WriteLineAsync("OBJECT_ID;VALUE");

                    // Only the Parameter collection is exported, not the full DataObjects list;
                    // values are written unquoted.
                    foreach (var param in Dataset.Parameter)
                    {
                        await stream.WriteAsync(param.Id);
                        await stream.WriteAsync(";");
                        await stream.WriteAsync(param.Value);
                        await stream.WriteLineAsync();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
