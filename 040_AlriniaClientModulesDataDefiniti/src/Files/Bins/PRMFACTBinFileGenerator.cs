/*
 * Builds the binary parameter file PRMFACT.bin from the definition service's parameters and
 * reports what went into it. CreateAndSaveFile takes the filtered, ordered list from
 * GetRelevantParametersToWrite and turns each value into a fixed-size byte array with
 * GetValueAsByteArrayForBinFile. It places the arrays one after another behind the header area and
 * records each start offset both in a DataElement and in a ParameterWriteResult. The elements are
 * then sized, wrapped in a DataFile tagged with the loaded version, and written by DataFileWriter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.ValueFiles;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Bins
{
    /// <summary>
    /// Describes one written parameter: its display data, the exact bytes written, and the absolute
    /// offset in the file where those bytes start.
    /// </summary>
    public class ParameterWriteResult
    {
        public ParameterWriteResult(string name, string dataObjectId, string displayValue, string dataType, byte[] bytes, int offsetInFile)
        {
            Name = name;
            DataObjectId = dataObjectId;
            DisplayValue = displayValue;
            DataType = dataType;
            Bytes = bytes;
            OffsetInFile = offsetInFile;
        }

        public string Name { get; set; }
        public string DataObjectId { get; set; }
        public string DisplayValue { get; set; }
        public string DataType { get; set; }
        public byte[] Bytes { get; set; }
        public int OffsetInFile { get; set; }
    }

    public class PRMFACTBinFileGenerator
    {
        private readonly DataDefinitionServiceRenlanix _definitionService;

        public PRMFACTBinFileGenerator(DataDefinitionServiceRenlanix definitionService)
        {
            _definitionService = definitionService;
        }

        /// <summary>
        /// Returns one result per written parameter, in file order. The offsets in the results are
        /// the same ones stored in the DataElements, so the returned report matches the file
        /// layout.
        /// </summary>
        public List<ParameterWriteResult> CreateAndSaveFile(string folderPath)
        {
            var parameterWriteResults = new List<ParameterWriteResult>();

            var relevantParametersToWrite = GetRelevantParametersToWrite();

            var dataElemenets = new List<DataElement>();

            // Header size + number of datapoints + each datapoint header size + dataset header size
            var currentOffset = DefFileInfo.HeaderSize + relevantParametersToWrite.Count() * DataElement.DataElementHeaderSize + DataElement.DataElementHeaderSize;

            // Offsets are a running total that starts right after the header area. If that area
            // ends at H, a 4-byte value sits at H and the next value at H+4.
            foreach(var dataObject in relevantParametersToWrite.Select(x=> x.DataObjectRenlanix))
            {
                var valueAsByteArrayForBinFile = GetValueAsByteArrayForBinFile(dataObject);

                parameterWriteResults.Add(new ParameterWriteResult(dataObject.DisplayName, dataObject.ID, dataObject.ValueAbstract.DisplayValue, dataObject.DataTypeRenlanix.ToString(), valueAsByteArrayForBinFile, currentOffset));

                // The element is keyed by the ID as converted by ConvertToAc2Name, while the
                // result keeps the unconverted ID.
                var converter = new ParameterNameConverter();
                var dataElement = new DataElement(converter.ConvertToAc2Name(dataObject.ID), (uint)currentOffset, valueAsByteArrayForBinFile);

                dataElemenets.Add(dataElement);
                // Values are packed with no gaps, so a change in one value's byte length moves
                // every later offset.
                currentOffset += valueAsByteArrayForBinFile.Length;
            }

            // The size is computed only after the loop, from the complete element list.
            var size = FileSizeCalculator.CalculateDataSize(dataElemenets);
            var dataFile = new DataFile((VersionHelper.ParseVersion(_definitionService.LoadedVersion)), DefinitionFileType.Application, size, dataElemenets);

            new DataFileWriter(Path.Combine(folderPath, "PRMFACT.bin")).Write(dataFile);

            return parameterWriteResults;
        }

        /// <summary>
        /// Selects PARAMETER objects whose primary memory is LCB_FILESYSTEM, that are not operating
        /// data and have a WriteLevel below 8. They are ordered by ObjectIdNumber, and that order
        /// becomes the order in the file. With the default true, only parameters that are valid or
        /// flagged InvalidIgnored are returned; false returns every selected parameter.
        /// </summary>
        public List<RelevantParameterResult> GetRelevantParametersToWrite(bool onlyValidOrIgnored = true)
        {
            var relevantDataObjects = _definitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.PARAMETER)
                .Where(x => x.PrimaryMemory == MemoryValue.LCB_FILESYSTEM &&
                            x.IsOperatingData == false &&
                            x.WriteLevel < 8)
                .OrderBy(x => x.ObjectIdNumber)
                .ToList()
                .Select(dataObject =>
                {
                    // This flag becomes InvalidIgnored. It is set only for an enum value that
                    // failed solely with RuleNotFulfilled, and only when its selected item's rule
                    // involves an object with WriteLevel above 6 or a PROCESS object.
                    var isValid = false;
                    if (dataObject.ValueAbstract is DataObjectValueEnum value &&
                        value.IsValid == false &&
                        value.LastValidationError == ValidationError.RuleNotFulfilled)
                    {
                        // If the rule returns no objects, Any gives false and the parameter stays
                        // excluded.
                        isValid = value.SelectedValue.ValueListItem.Rule.GetAllDataObjects()
                            .Any(y => y.WriteLevel > 6 || y.DataObjectType == DataObjectType.PROCESS);
                    }

                    return new RelevantParameterResult(dataObject, isValid);
                })
                .ToList();
            return onlyValidOrIgnored ? relevantDataObjects.Where(x => x.InvalidIgnored || x.DataObjectRenlanix.ValueAbstract.IsValid).ToList() : relevantDataObjects;
        }

        /// <summary>
        /// Converts a value into bytes according to its value type. The result must match the data
        /// type's size, except for Bool types, and a mismatch throws.
        /// </summary>
        private byte[] GetValueAsByteArrayForBinFile(DataObjectRenlanix dataObject)
        {
            byte[] retValue;

            switch (dataObject.ValueAbstract)
            {
                case DataObjectValueString ascii:
                    var asciiByteLength = (int) dataObject.DataTypeRenlanix.GetDataTypeSize();
                    // Pads the string with NULs up to the type size, so "AB" with size 4 becomes
                    // 41 42 00 00. A longer string is not cut and then fails the size check below.
                    retValue = Encoding.ASCII.GetBytes(ascii.Value.PadRight(asciiByteLength, '\0'));
                    break;
                case DataObjectValueBool boolValue:
                    // A bool is written as a 4-byte unsigned integer; true gives 1, and false or
                    // null gives 0.
                    retValue = BitConverter.GetBytes(boolValue.Value == true ? 1u : 0u);
                    break;
                case DataObjectValueOctet _:
                    var octetByteLength = (int) dataObject.DataTypeRenlanix.GetDataTypeSize();
                    var valueAsByteArray = dataObject.ValueAbstract.GetValueAsByteArray();
                    // Cuts the octet bytes to the type size or pads them with zeros.
                    Array.Resize(ref valueAsByteArray, octetByteLength);
                    retValue = valueAsByteArray;
                    break;
                case DataObjectValueBitstring checkBits:
                    switch (dataObject.DataType)
                    {
                        case DataType.Bs16:
                            // Bs16 keeps only the low 16 bits of the value; a null value is
                            // written as 0.
                            retValue = BitConverter.GetBytes((ushort) (checkBits.Value ?? 0));
                            break;
                        case DataType.Bs32:
                            retValue = BitConverter.GetBytes(checkBits.Value ?? 0);
                            break;
                        default:
                            // Bitstring values with any data type other than Bs16 or Bs32 are
                            // rejected.
                            throw new ArgumentOutOfRangeException();
                    }

                    break;
                case DataObjectValueEnum enumValue:
                    // U16 enums are narrowed to 2 bytes, with null as 0; every other enum type
                    // uses the value's own byte conversion.
                    retValue = dataObject.DataTypeRenlanix == DataTypeRenlanix.U16 ? BitConverter.GetBytes((ushort) (enumValue.Value ?? 0)) : dataObject.ValueAbstract.GetValueAsByteArray();

                    break;
                default:
                    retValue = dataObject.ValueAbstract.GetValueAsByteArray();
                    break;
            }

            // A null array for a non-Bool type also fails here, because its length never equals
            // the size.
            if (dataObject.DataTypeRenlanix != DataTypeRenlanix.Bool && retValue?.Length != dataObject.DataTypeRenlanix.GetDataTypeSize())
            {
                throw new Exception("Datatype size is different to length of array for bin-File!");
            }

            return retValue;
        }
    }

    /// <summary>
    /// Pairs a selected parameter with the flag saying it is written even though its value is
    /// invalid.
    /// </summary>
    public class RelevantParameterResult
    {
        public DataObjectRenlanix DataObjectRenlanix { get; }
        public bool InvalidIgnored { get; }

        public RelevantParameterResult(DataObjectRenlanix dataObjectRenlanix, bool invalidIgnored)
        {
            DataObjectRenlanix = dataObjectRenlanix;
            InvalidIgnored = invalidIgnored;
        }
    }
}
