/*
 * Builds a DataFile of parameter default values. Each parameter's default is encoded by
 * DefaultValueConverter, given a converted name and a byte offset, and appended in input order.
 * After encoding, enum and integer defaults are checked against value lists and ranges. Problems
 * found there raise the Warning event and the build goes on, whereas an encoding failure aborts
 * Create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.ValueFiles
{
    public class DataFileFactory : IDataFileFactory
    {
        /// <summary>
        /// This type code, together with a non-empty RefType, marks a parameter whose default must
        /// appear in a value list.
        /// </summary>
        private const int EnumType = 3;
        private readonly ushort _version;
        private readonly DefinitionFileType _type;
        private readonly IEnumerable<ParameterTypeCT> _parameterList;
        private readonly ValueListElementFinder _vlFinder;

        public event EventHandler<MessageEventArgs> Warning;

        public DataFileFactory(ushort version, DefinitionFileType type, IEnumerable<ParameterTypeCT> parameterList, ValueListElementFinder vlFinder)
        {
            _version = version;
            _type = type;
            _parameterList = parameterList;
            _vlFinder = vlFinder;
        }

        public DataFile Create()
        {
            IList<DataElement> dataElements = new List<DataElement>();

            // Values start after the file header, one table entry per parameter, and one more
            // entry-sized slot, which is where DataFileWriter puts its two placeholder words. With
            // HeaderSize 8 and entry size H, the first of two parameters sits at 8 + 3H and the
            // second at that plus the first value's length.
            int tempOffset = DefFileInfo.HeaderSize + _parameterList.Count() * DataElement.DataElementHeaderSize + DataElement.DataElementHeaderSize;
            foreach (ParameterTypeCT param in _parameterList)
            {
                byte[] data;
                try
                {
                   // Truncation happens before encoding, so the shortened tag is what gets stored;
                   // it also changes DefaultValue on the caller's parameter object.
                   CheckIfDeviceTagParameter(param);
                   data = DefaultValueConverter.DefaultValueToByteArray(param.Type, param.DefaultValue);
                }
                catch (Exception e)
                {
                    // Rethrown as a plain Exception whose message starts with the parameter Id, so
                    // the caller can tell which default failed.
                    throw new Exception(param.Id + " : " + e.Message);
                }

                var nameConverter = new ParameterNameConverter();
                DataElement data2Add = new DataElement(nameConverter.ConvertToAc2Name(param.Id), (uint)tempOffset, data);
                dataElements.Add(data2Add);
                tempOffset += data.Length;

                // Validation runs only after a successful encoding and only raises warnings; a
                // value-list parameter is not range-checked as well.
                if (!string.IsNullOrEmpty(param.RefType)
                    && param.Type == EnumType)
                {
                    IsValueInList(param);
                }
                else if (DataTypeHelper.IsNumber(param.Type))
                {
                    IsValueInRange(param);
                }
            }

            // The size is computed from the finished element list, so it includes every encoded
            // value length.
            ushort fileSize = FileSizeCalculator.CalculateDataSize(dataElements);
            return new DataFile(_version, _type, fileSize, dataElements);
        }

        private void OnWarning(string msg)
        {
            if (Warning != null)
            {
                Warning(this, new MessageEventArgs(msg));
            }
        }

        private void CheckIfDeviceTagParameter(ParameterTypeCT param)
        {
            if (param.Id == "PRM_1165" && param.DefaultValue.Length > 18) // device tag length equal to 18
            {
                param.DefaultValue = param.DefaultValue.Substring(0, 18);
            }
        }

        private void IsValueInList(ParameterTypeCT param)
        {
            if (_vlFinder == null)
            {
                return;
            }

            if (param.Type != EnumType)
            {
                return;
            }

            string enumName = param.RefType;

            ushort defaultValue;
            if (!UInt16.TryParse(param.DefaultValue, out defaultValue))
            {
                OnWarning("Parameter-ID: " + param.Id + ", Default-Wert " + param.DefaultValue + " kann nicht in uint16 konvertiert werden!");
            }

            if (!_vlFinder.Contains(enumName, UInt16.Parse(param.DefaultValue)))
            {
                OnWarning("Parameter-ID: " + param.Id + ", Default-Wert " + param.DefaultValue + " nicht in der Werteliste <" + enumName + ">");
            }
        }

        /// <summary>
        /// Signed types compare as int and unsigned types as uint, with min and max parsed from the
        /// parameter's text; a default of "120" with range "0" to "100" raises one warning. No type
        /// is both signed and unsigned, so at most one block runs.
        /// </summary>
        private void IsValueInRange(ParameterTypeCT param)
        {
            if (DataTypeHelper.IsSignedInt(param.Type))
            {
                var defValue = int.Parse(param.DefaultValue);
                var max = int.Parse(param.ValueMax);
                var min = int.Parse(param.ValueMin);

                if (defValue > max || defValue < min)
                {
                    OnWarning("Parameter-ID: " + param.Id + ", Default-Wert außerhalb des gültigen Bereichs");
                    return;
                }
            }

            if (DataTypeHelper.IsUnsignedInt(param.Type))
            {
                var defValue = uint.Parse(param.DefaultValue);
                var max = uint.Parse(param.ValueMax);
                var min = uint.Parse(param.ValueMin);

                if (defValue > max || defValue < min)
                {
                    OnWarning("Parameter-ID: " + param.Id + ", Default-Wert außerhalb des gültigen Bereichs");
                }
            }
        }
    }
}
