/*
 * Reads and writes a binary configuration file for a device, using BitConverter in the machine's
 * byte order. The file starts with a 32-byte header: file version, device type, variant, three
 * firmware version parts, two data-definition version parts and an object count, followed by 14
 * spare bytes. After the header come records, each a 2-byte object id, a 2-byte value length and
 * that many value bytes. Parse turns such bytes into a ConfigFileInfo, and
 * ConvertConfigurationToConfigFileByteStream builds them from data objects and device info. The
 * two methods share no state, so the header offsets in Parse must match the write order in the
 * converter.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer
{
    public class ConfigFileInfo
    {
        public ushort ConfigFileVersion { get; private set; }
        public ushort DataObjectsCount { get; private set; }
        public DeviceIdentType DeviceIdentType { get; private set; }
        public string DataDefinitionVersion { get; private set; }
        public string FirmwareVersion { get; private set; }

        /// <summary>
        /// Holds (object id, raw value bytes) pairs in the order the records appear in the file.
        /// </summary>
        public List<Tuple<ushort, byte[]>> Configuration { get; private set; }

        public ProductVariant ProductVariant { get; private set; }

        public static ConfigFileInfo Parse(List<byte> content)
        {
            // Fewer than 32 bytes cannot hold a full header, so no object is built and the caller
            // gets null.
            if (content.Count < 32)
                return null;

            var retVal = new ConfigFileInfo
            {
                Configuration = new List<Tuple<ushort, byte[]>>()
            };

            // Parse header of the file (fixed size is 32 bytes)
            var fileHeader = content.GetRange(0, 32);
            var version = BitConverter.ToUInt16(fileHeader.GetRange(0, 2).ToArray(), 0);
            var deviceType = BitConverter.ToUInt16(fileHeader.GetRange(2, 2).ToArray(), 0);
            var variant = BitConverter.ToUInt16(fileHeader.GetRange(4, 2).ToArray(), 0);
            var fwVersion_Major = BitConverter.ToUInt16(fileHeader.GetRange(6, 2).ToArray(), 0);
            var fwVersion_Minor = BitConverter.ToUInt16(fileHeader.GetRange(8, 2).ToArray(), 0);
            var fwVersion_Patch = BitConverter.ToUInt16(fileHeader.GetRange(10, 2).ToArray(), 0);
            var ddVersion_Major = BitConverter.ToUInt16(fileHeader.GetRange(12, 2).ToArray(), 0);
            var ddVersion_Minor = BitConverter.ToUInt16(fileHeader.GetRange(14, 2).ToArray(), 0);
            var dataObjectsCount = BitConverter.ToUInt16(fileHeader.GetRange(16, 2).ToArray(), 0);

            retVal.ConfigFileVersion = version;

            // A variant of 0 in the header means no variant, so EmbeddedVersion gets null. The
            // converter writes a null variant back as 0, which keeps a round trip consistent.
            int? var = null;
            if (variant > 0)
                var = variant;

            // The patch number goes into System.Version's Build part, which is where the converter
            // reads it back from.
            var eV = new EmbeddedVersion(variantNumber: var, firmwareVersion: new Version(fwVersion_Major, fwVersion_Minor, fwVersion_Patch), dataDefinitionVersion: new Version(ddVersion_Major, ddVersion_Minor));

            retVal.FirmwareVersion = eV.FirmwareVersionWith3Numbers;
            retVal.DataDefinitionVersion = eV.DataDefinitionVersionString;
            var deviceIdentType = (DeviceIdentType)deviceType;
            retVal.DeviceIdentType = deviceIdentType;
            retVal.ProductVariant = deviceIdentType.MapToProductVariant();
            retVal.DataObjectsCount = dataObjectsCount;

            // Records are read until the content ends, and the header's object count is stored but
            // does not bound the loop. If a record is cut short, GetRange throws
            // ArgumentException. For example, id 5 with length 3 at index 32 puts its value at
            // bytes 36 to 38, and the next record starts at 39.
            var byteIndex = 32;
            while (byteIndex < content.Count)
            {
                var objectId = BitConverter.ToUInt16(content.GetRange(byteIndex, 2).ToArray(), 0);
                var objectLength = BitConverter.ToUInt16(content.GetRange(byteIndex + 2, 2).ToArray(), 0);
                var objectValue = content.GetRange(byteIndex + 4, objectLength).ToArray();

                retVal.Configuration.Add(new Tuple<ushort, byte[]>(objectId, objectValue));
                byteIndex = byteIndex + 4 + objectLength;
            }

            return retVal;
        }

        public static List<byte> ConvertConfigurationToConfigFileByteStream(List<DataObjectRenlanix> dataObjects, RenlanixDeviceInfoService renlanixDeviceInfoService)
        {
            var retVal = new List<byte>();

            if (renlanixDeviceInfoService == null)
                throw new ArgumentNullException(nameof(renlanixDeviceInfoService));

            if (renlanixDeviceInfoService.DefinitionService == null)
                throw new ArgumentNullException(nameof(renlanixDeviceInfoService.DefinitionService));

            // The device type from the definition service is converted to the 16-bit value that
            // Parse casts back to DeviceIdentType.
            var deviceType = Convert.ToUInt16(renlanixDeviceInfoService.DefinitionService.DeviceIdentType);

            var eV = renlanixDeviceInfoService.EmbeddedVersion;

            if (eV == null)
                throw new ArgumentNullException(nameof(eV));

            // A missing variant is written as 0, and Parse maps 0 back to null.
            var variant = eV.VariantNumber.HasValue ? Convert.ToUInt16(eV.VariantNumber.Value) : (ushort)0;
            var fwVersion_Major = (ushort)0;
            var fwVersion_Minor = (ushort)0;
            var fwVersion_Patch = (ushort)0;
            ushort ddVersion_Major = 0;
            ushort ddVersion_Minor = 0;

            // If a version object is missing, its parts stay 0 in the header.
            if (eV.FirmwareVersion != null)
            {
                fwVersion_Major = (ushort)eV.FirmwareVersion.Major;
                fwVersion_Minor = (ushort)eV.FirmwareVersion.Minor;
                fwVersion_Patch = (ushort)eV.FirmwareVersion.Build;
            }

            if (eV.DataDefinitionVersion != null)
            {
                ddVersion_Major = (ushort)eV.DataDefinitionVersion.Major;
                ddVersion_Minor = (ushort)eV.DataDefinitionVersion.Minor;
            }

            // The write order must match Parse's offsets: version at 0, device type at 2, variant
            // at 4, firmware parts at 6 to 11, data-definition parts at 12 to 15 and the count at
            // 16.
            retVal.AddRange(BitConverter.GetBytes((ushort)1)); // Version of config file
            retVal.AddRange(BitConverter.GetBytes(deviceType));
            retVal.AddRange(BitConverter.GetBytes(variant));
            retVal.AddRange(BitConverter.GetBytes(fwVersion_Major));
            retVal.AddRange(BitConverter.GetBytes(fwVersion_Minor));
            retVal.AddRange(BitConverter.GetBytes(fwVersion_Patch));
            retVal.AddRange(BitConverter.GetBytes(ddVersion_Major));
            retVal.AddRange(BitConverter.GetBytes(ddVersion_Minor));

            // Only read-write number variables with a valid value and a write level of 6 or lower
            // are written. The count and the records below both use this filtered list.
            var configurableDataObjects = dataObjects.Where(x => x.DataObjectType == DataObjectType.Number_Variable_Read_Write && x.ValueAbstract.IsValid && x.WriteLevel <= 6)
                                                     .ToList();

            // Convert.ToUInt16 throws OverflowException if more than 65535 objects pass the
            // filter.
            retVal.AddRange(BitConverter.GetBytes(Convert.ToUInt16(configurableDataObjects.Count))); // Number of Data Objects that have been set
            // Nine 2-byte fields make 18 bytes, and these 14 zero bytes bring the header to the
            // fixed 32.
            retVal.AddRange(Enumerable.Repeat((byte)0x00, 14).ToArray()); // Spare

            foreach (var dataObject in configurableDataObjects)
            {
                // Parse reads each id as 2 bytes, so the byte width here has to match that.
                var objectId = BitConverter.GetBytes(dataObject.ObjectIdNumber);
                var valueAsByteArray = dataObject.ValueAbstract.GetValueAsByteArray();
                var objectLength = BitConverter.GetBytes((ushort)valueAsByteArray.Length);

                retVal.AddRange(objectId);
                retVal.AddRange(objectLength);
                retVal.AddRange(valueAsByteArray);
            }

            return retVal;
        }
    }
}
