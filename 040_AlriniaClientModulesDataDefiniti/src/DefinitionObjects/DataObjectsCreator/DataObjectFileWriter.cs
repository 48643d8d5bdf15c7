/*
 * Serializes a DataObjectsFile into one binary file with these sections in order: a header, the
 * data object table, the component definitions, the value list, the default values, and a CRC16.
 * All bytes go into a memory stream first, so the checksum can cover the complete payload before
 * anything reaches disk. While writing, the value list entries that carry an object id are sorted
 * and logged through FileLogger, along with the default values.
 */
using System;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.CRC;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    public class DataObjectFileWriter : IDataObjectFileWriter
    {
        private readonly string _fileName;

        public DataObjectFileWriter(string fileName)
        {
            _fileName = fileName;
        }

        public void Write(DataObjectsFile dataObjectsFile)
        {
            if (dataObjectsFile == null)
            {
                throw new ArgumentNullException("dataObjectsFile");
            }

            // FileMode.Create replaces any existing file at this path; it is opened before
            // serialization begins.
            FileStream fileStream = new FileStream(_fileName, FileMode.Create);
            MemoryStream memStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(memStream);

            // The write order from here to the CRC defines the binary layout, so reordering a call
            // or changing a field's type changes the file format.
            writer.Write(dataObjectsFile.Version);
            writer.Write(dataObjectsFile.NumberOfElements);
            writer.Write(dataObjectsFile.TargetOffset);

            foreach (DataObject dataObject in dataObjectsFile.DataObjects)
            {
                writer.Write(dataObject.Id);
                writer.Write(dataObject.TextId);
                writer.Write(dataObject.DataObjectsDefinitionAddress);
            }

            // Each component definition is written as a fixed sequence of sixteen fields, with no
            // count or separator between records.
            foreach (DataObjectComp1 dataObjectComponent1 in dataObjectsFile.DataObjectComp1Defs)
            {
                writer.Write(dataObjectComponent1.Type);
                writer.Write(dataObjectComponent1.DataType);
                writer.Write(dataObjectComponent1.Unit);
                writer.Write(dataObjectComponent1.ScalFactor);
                writer.Write(dataObjectComponent1.ReadAccess);
                writer.Write(dataObjectComponent1.WriteAccess);
                writer.Write(dataObjectComponent1.PrimaryMemory);
                writer.Write(dataObjectComponent1.BackupMemory);
                writer.Write(dataObjectComponent1.OptionFlags);
                writer.Write(dataObjectComponent1.UpdateRate);
                writer.Write(dataObjectComponent1.Hysteresis);
                writer.Write(dataObjectComponent1.U8Dummy);
                writer.Write(dataObjectComponent1.ValueListRef);
                writer.Write(dataObjectComponent1.MinValue);
                writer.Write(dataObjectComponent1.MaxValue);
                writer.Write(dataObjectComponent1.DefaultValue);
            }

            FileLogger.CreateFile(_fileName);
            FileLogger.WriteToFile("\t\t\tValue\tRuleId\tTextID\tCtrlSystemType");
            // The sorting affects only the log; the binary loop below writes the value list in its
            // original order.
            var sortedValueList = GetSortedValueListElements(dataObjectsFile.ValueList);
            foreach (var element in sortedValueList)
                FileLogger.WriteToFile(element);

            foreach (ValueListElement element in dataObjectsFile.ValueList)
            {
                writer.Write(element.Value);
                writer.Write(element.TextId);
                writer.Write(element.RuleId);
                writer.Write(element.TypeCtrlSys);
            }

            writer.Write(dataObjectsFile.DefaultValues);
            FileLogger.WriteToFile(dataObjectsFile.DefaultValues);
            FileLogger.CloseFile();

            // The checksum covers every byte written so far, and the two-byte ushort is appended
            // after it, so a reader must exclude the final two bytes when verifying.
            ushort crc = CRC16.ComputeChecksum(memStream.ToArray());
            writer.Write(crc);

            fileStream.Write(memStream.ToArray(), 0, (int) memStream.Length);

            writer.Close();
            fileStream.Close();
            memStream.Close();
        }

        /// <summary>
        /// Keeps only elements that are ValueListElementWithId and orders them by the numeric value
        /// of ObjectId after its first four characters, so "ABCD12" sorts before "ABCD100". Parsing
        /// throws if that remainder is not a valid uint.
        /// </summary>
        private System.Collections.Generic.IList<ValueListElementWithId> GetSortedValueListElements(ValueListElements valueList)
        {
            return valueList
                .Where(x => CastToValueElementWithId(x) != null)
                .Select(CastToValueElementWithId)
                .OrderBy(y => uint.Parse(y.ObjectId.Substring(4)))
                .ToList();
        }

        /// <summary>
        /// The as cast yields null for any other element type, which is what the filter above
        /// relies on.
        /// </summary>
        private ValueListElementWithId CastToValueElementWithId(ValueListElement arg)
        {
            return arg as ValueListElementWithId;
        }
    }
}
