/*
 * Turns IMATIC parameter definitions from the XML files into typed data objects, and works out
 * which user levels may read or write each parameter. Create first maps the parameter's declared
 * data type to an IMATIC type. The legacy flag picks the ASCII-string form of numeric, float and
 * octet types. Create then pairs a value class with a converter: enums for list fields and
 * bitstrings, time values for time edit fields, plain or scaled decimals for other numbers, and
 * strings, bools, octets and floats. The result is wrapped in DataObjectImatic<T>, whose Value
 * casts the stored value back to T.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Device;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects
{
    public partial class DataObjectImatic : DataObject
    {
        private int _pollingInterval = 0;
        public int PollingInterval { get => _pollingInterval; set => _pollingInterval = value; }
        /// <summary>
        /// Static, so one flag is shared by every DataObjectImatic instance rather than held per
        /// object.
        /// </summary>
        public static bool InterruptPolling { get; set; } = false;

        /// <summary>
        /// When linear address is != 0 this object belongs to a parameter that can only get read/written by sending and receiving IMATIC IAD messages
        /// </summary>
        public uint LinearAddress { get; }

        /// <summary>
        /// When slot is != 0 this object belongs to a parameter that can only get read/written by sending and receiving Modbus IMATIC CAN messages
        /// </summary>
        public byte Slot { get; }

        /// <summary>
        /// Index is used for list fields instead of the Value to identify the current position within the list.
        /// </summary>
        public byte Index { get; }
        public byte StructIndex { get; }

        /// <summary>
        /// Only the class itself can assign this; it is reset to null on disposal, so code reading
        /// it after disposal gets null.
        /// </summary>
        public Parameter Parameter { get; private set; }

        /// <summary>
        /// Drops the reference to the Parameter definition when the object is disposed.
        /// </summary>
        protected override void DisposeImpl()
        {
            Parameter = null;
        }
    }
    /// <summary>
    /// DataObject for Imatic parameters containing optional structure (index) and listfield information.
    /// </summary>
    public class DataObjectImatic<T> : DataObjectImatic where T : DataObjectValue
    {
        /// <summary>
        /// Casts the base-class value to T on every access; an InvalidCastException is thrown if
        /// ValueAbstract holds any other type.
        /// </summary>
        public T Value => (T)ValueAbstract;

        public DataObjectImatic(T value, ProductType productType, Parameter parameter)
            : base(value, productType, parameter)
        {
        }
    }

    /// <summary>
    /// Used for parsing user information as specified in IMATIC xml files
    /// </summary>
    internal static class DataObjectFactoryImatic
    {

        /// <summary>
        /// Joins the parameter key and the list value into item keys, for example key "P1" and
        /// value 3 give "P1_3".
        /// </summary>
        private const string EnumListSeparator = "_";

        /// <summary>
        /// Throws InvalidOperationException for IMATIC types that have no data object mapping.
        /// Throws ArgumentOutOfRangeException for Invalid, for unknown types, and for declared
        /// types GetParameterDataType rejects. Every case that does not throw assigns result, so a
        /// returned value is never null.
        /// </summary>
        internal static DataObject Create(Parameter parameter, ProductType productType, bool legacy)
        {
            // Stays 1 and is handed only to DataObjectValueDecimal on the unscaled path.
            int factor = 1;

            DataObjectImatic result = null;

            // Int8 through Uint16 all become I32 (or NumericAsAsciiString when legacy), so the
            // numeric case below sees one type for signed and unsigned widths alike.
            var dataType = GetParameterDataType(parameter, legacy);
            switch (dataType)
            {
                case DataTypeImatic.U8:
                case DataTypeImatic.I16:
                case DataTypeImatic.U16:
                case DataTypeImatic.I32:
                case DataTypeImatic.U32:
                case DataTypeImatic.I8:
                case DataTypeImatic.NumericAsAsciiString:

                    // List fields become enums whatever their numeric width; the enum captions
                    // come from the German labels.
                    if (parameter.Attributes.ParameterType == ParameterType.Listfield)
                    {
                        string key = parameter.Key;
                        IDataObjectValueConverter<uint?> valueConverter = dataType == DataTypeImatic.NumericAsAsciiString ? DataObjectValueConverterUIntString.Instance : DataObjectValueConverterUInt.Instance;
                        // The default is parsed with the plain UInt converter even when the value
                        // converter is the string variant.
                        var valueEnum = new DataObjectValueEnum(key, valueConverter, GetDataObjectEnumList(parameter, productType), DataObjectValueConverterUInt.Instance.ToValue(parameter.Attributes.DefaultValue));
                        result = new DataObjectImatic<DataObjectValueEnum>(valueEnum, productType, parameter);
                    }
                    else if (parameter.Attributes.ParameterType == ParameterType.TimeEditField)
                    {
                        string key = parameter.Key;
                        // GetDataTypeInt is given the parameter's original XML data type, not the
                        // mapped IMATIC type, and throws for any non-integer type.
                        IDataObjectValueConverter<decimal?> valueConverter = dataType == DataTypeImatic.NumericAsAsciiString ? DataObjectValueConverterDecimalString.Instance(GetDataTypeInt(parameter.Attributes.DataType)) : DataObjectValueConverterDecimal.Instance(GetDataTypeInt(parameter.Attributes.DataType));
                        // The default is parsed as a long and widened to decimal; anything that
                        // does not come back as a long becomes null.
                        var defaultVal = DataObjectValueConverterLong.Instance.ToValue(parameter.Attributes.DefaultValue) is long l ? (decimal?)l : null;
                        var valueEnum = new DataObjectValueTimeAndTimeSpan(key, valueConverter, defaultVal);
                        result = new DataObjectImatic<DataObjectValueTimeAndTimeSpan>(valueEnum, productType, parameter);
                    }
                    else
                    {
                        // The scale factor is computed before the Scale check, so
                        // GetScaleFactorType runs even for unscaled parameters.
                        var sf = GetScaleFactorType(parameter).GetScaleFactorValue();
                        // A Scale of 0 selects an unscaled decimal. Its default, min and max are
                        // read as longs and widened to decimal, each becoming null if parsing does
                        // not give a long.
                        if (parameter.Attributes.Scale == 0)
                        {
                            IDataObjectValueConverter<decimal?> converter = dataType == DataTypeImatic.NumericAsAsciiString ? DataObjectValueConverterDecimalString.Instance(GetDataTypeInt(parameter.Attributes.DataType)) : DataObjectValueConverterDecimal.Instance(GetDataTypeInt(parameter.Attributes.DataType));
                            IDataObjectValueConverter<decimal?> valueConverter = converter;
                            string key = parameter.Key;
                            decimal? defaultVal = DataObjectValueConverterLong.Instance.ToValue(parameter.Attributes.DefaultValue) is long l1 ? l1 : null;
                            decimal? minValue = DataObjectValueConverterLong.Instance.ToValue(parameter.Attributes.MinValue) is long l2 ? l2 : null;
                            decimal? maxValue = DataObjectValueConverterLong.Instance.ToValue(parameter.Attributes.MaxValue) is long l3 ? l3 : null;
                            DataObjectValueDecimal valueDecimal = new DataObjectValueDecimal(key, valueConverter, defaultVal, minValue, maxValue, factor, parameter.Attributes.Dimension);
                            result = new DataObjectImatic<DataObjectValueDecimal>(valueDecimal, productType, parameter);
                        }
                        else
                        {
                            // The string or binary scaled converter is chosen by the legacy type,
                            // and it receives the same factor sf that is passed to
                            // DataObjectValueScaled.
                            IDataObjectValueConverter<decimal?> valueConverter = dataType == DataTypeImatic.NumericAsAsciiString ? DataObjectValueConverterScaledDecimalString.Instance(sf, GetDataTypeInt(parameter.Attributes.DataType)) : DataObjectValueConverterScaledDecimal.Instance(sf, GetDataTypeInt(parameter.Attributes.DataType));
                            // Default, min and max are parsed by the same scaled converter as live
                            // values, so the limits use the same scaling as the values.
                            var valueEnum = new DataObjectValueScaled(parameter.Key, valueConverter, sf, valueConverter.ToValue(parameter.Attributes.DefaultValue), valueConverter.ToValue(parameter.Attributes.MinValue), valueConverter.ToValue(parameter.Attributes.MaxValue), parameter.Attributes.Dimension);
                            result = new DataObjectImatic<DataObjectValueScaled>(valueEnum, productType, parameter);
                        }
                    }
                    break;

                case DataTypeImatic.S10:
                case DataTypeImatic.S20:
                case DataTypeImatic.S30:
                case DataTypeImatic.S40:
                    // The maximum length comes from the S type (S40 gives 40), and the converter
                    // is given the pattern of disallowed characters. CountBytes from the
                    // attributes is passed through as well.
                    var valueString = new DataObjectValueString(parameter.Key, DataObjectValueConverterString.Instance(GetMaxStringLength(dataType), GetInvalidStringCharsRegex()), parameter.Attributes.DefaultValue, parameter.Attributes.CountBytes);
                    result = new DataObjectImatic<DataObjectValueString>(valueString, productType, parameter);
                    break;

                case DataTypeImatic.Bool:
                    // The same bool converter parses both the default and live values.
                    var value = new DataObjectValueBool(parameter.Key, DataObjectValueConverterBool.Instance, DataObjectValueConverterBool.Instance.ToValue(parameter.Attributes.DefaultValue));
                    result = new DataObjectImatic<DataObjectValueBool>(value, productType, parameter);
                    break;

                case DataTypeImatic.Os32:
                case DataTypeImatic.OctetStringAsAsciiString:
                    var key1 = parameter.Key;
                    // The default is always parsed with the binary byte-array converter, even when
                    // values use the ASCII-string converter.
                    IDataObjectValueConverter<byte[]> valueConverter1 = dataType == DataTypeImatic.OctetStringAsAsciiString ? DataObjectValueConverterByteArrayString.Instance : DataObjectValueConverterByteArray.Instance;
                    var defaultValue1 = DataObjectValueConverterByteArray.Instance.ToValue(parameter.Attributes.DefaultValue);
                    // The 32 passed here sits beside the Os32 type name; both octet variants
                    // receive it.
                    var dataObjectValueOctet = new DataObjectValueOctet(key1, valueConverter1, defaultValue1, 32);
                    result = new DataObjectImatic<DataObjectValueOctet>(dataObjectValueOctet, productType, parameter);
                    break;

                case DataTypeImatic.DrvCmd:
                case DataTypeImatic.Mmss01:
                case DataTypeImatic.Ewc:
                case DataTypeImatic.IPv4:
                    // These IMATIC types are recognised but have no data object, which is reported
                    // with a different exception from unknown types.
                    throw new InvalidOperationException();

                case DataTypeImatic.Float:
                case DataTypeImatic.FloatAsAsciiString:
                    var key3 = parameter.Key;
                    IDataObjectValueConverter<float?> valueConverter3 = dataType == DataTypeImatic.FloatAsAsciiString ? DataObjectValueConverterFloatString.Instance : DataObjectValueConverterFloat.Instance;
                    var defaultValue3 = DataObjectValueConverterFloat.Instance.ToValue(parameter.Attributes.DefaultValue);
                    var minValue3 = DataObjectValueConverterFloat.Instance.ToValue(parameter.Attributes.MinValue);
                    var maxValue3 = DataObjectValueConverterFloat.Instance.ToValue(parameter.Attributes.MaxValue);
                    // Passed as the factor of the float value, where the unscaled decimal path
                    // passes the integer 1.
                    float factor3 = 0.1f;

                    // Default, min and max were parsed with the binary float converter regardless
                    // of legacy mode.
                    var dataObjectValueFloat = new DataObjectValueFloat(key3, valueConverter3, defaultValue3, minValue3, maxValue3, factor3, parameter.Attributes.Dimension);
                    result = new DataObjectImatic<DataObjectValueFloat>(dataObjectValueFloat, productType, parameter);
                    break;

                case DataTypeImatic.Bs16:
                case DataTypeImatic.Bs32:
                case DataTypeImatic.Bs64:

                    {
                        string key = parameter.Key;
                        // Bitstrings reuse the UInt converter and the same German label list as
                        // list fields.
                        var converter = DataObjectValueConverterUInt.Instance;
                        var valueConveter = converter;
                        var defaultValue = converter.ToValue(parameter.Attributes.DefaultValue);
                        result = new DataObjectImatic<DataObjectValueBitstring>(new DataObjectValueBitstring(key, valueConveter, GetDataObjectEnumList(parameter, productType), defaultValue), productType, parameter);
                    }
                    break;

                case DataTypeImatic.Invalid:
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return result;
        }

        /// <summary>
        /// Maps integer XML types to the integer width the decimal converters expect. Every
        /// non-integer type throws, so callers may only pass integer-typed parameters.
        /// </summary>
        private static DataTypeInt GetDataTypeInt(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.Int8:
                    return DataTypeInt.Int8;

                case DataType.Uint8:
                    return DataTypeInt.UInt8;

                case DataType.Int16:
                    return DataTypeInt.Int16;

                case DataType.Uint16:
                    return DataTypeInt.UInt16;

                case DataType.Int32:
                    return DataTypeInt.Int32;

                case DataType.Uint32:
                    return DataTypeInt.UInt32;

                case DataType.FloatingPoint:
                case DataType.VisibleString:
                case DataType.OctedString:
                case DataType.TimeDifference:
                case DataType.Date:
                case DataType.None:
                case DataType.Bool:
                    throw new ArgumentOutOfRangeException(nameof(dataType), dataType, null);
            }

            // Reached for enum values not named in the switch, which throw the same way as the
            // listed non-integer types.
            throw new ArgumentOutOfRangeException(nameof(dataType), dataType, null);
        }

        /// <summary>
        /// Builds one ValueListItem per entry of the German label's ListValues, keyed by the
        /// parameter key, the separator and the numeric value.
        /// </summary>
        private static ValueList GetDataObjectEnumList(Parameter parameter, ProductType productType)
        {
            var items = new List<ValueListItem>();
            // Only german captions are really needed.

            var xmlSerializerList = parameter.Attributes.Labels.FirstOrDefault(x => x.Language.Equals(Language.German));

            // A German label set is a precondition: if none exists, FirstOrDefault yields null and
            // reading ListValues throws.
            foreach (int value in xmlSerializerList.ListValues.Keys)
            {
                var key = $"{parameter.Key}{EnumListSeparator}{value}";
                var caption = xmlSerializerList.ListValues[value].ToString();
                // The int key is narrowed to ushort, so only values from 0 to 65535 keep their
                // number.
                var valueListItem = new ValueListItem(key, caption, (ushort)value, productType);
                items.Add(valueListItem);
            }

            return new ValueList(string.Empty, items);
        }

        public static string GetInvalidStringCharsRegex()
        {
            // The leading ^ negates the class, so the pattern matches any character outside the
            // allowed set. Inside the class, %-< forms a range, which admits every character from
            // '%' through '<'.
            return "[^a-zA-Z0-9!?.:,;(\")/+*&%-<>='_ ]";
        }

        /// <summary>
        /// Gives the lowest role allowed to read, or null when no role has at least Read access.
        /// </summary>
        internal static ushort? GetParameterReadLevel(Parameter parameter)
        {
            var userLevel = GetUserLevelByAccessRight(parameter, AccessRights.Read);

            // The User enum value itself is returned as the numeric level.
            return userLevel == User.Undefined ? null : (ushort)userLevel;
        }

        /// <summary>
        /// Asks for ReadWrite, so the result is the lowest role that may write; null means no role
        /// may.
        /// </summary>
        internal static ushort? GetParameterWriteLevel(Parameter parameter)
        {
            var userLevel = GetUserLevelByAccessRight(parameter, AccessRights.ReadWrite);

            return userLevel == User.Undefined ? null : (ushort)userLevel;
        }

        /// <summary>
        /// Checks roles from least to most privileged, and the first whose access mode is at least
        /// the requested right wins. This relies on AccessRights being ordered so that ReadWrite
        /// compares above Read. For example, if AccessModeNone is Read and AccessModeUser is
        /// ReadWrite, the read level is None and the write level is User.
        /// </summary>
        private static User GetUserLevelByAccessRight(Parameter parameter, AccessRights right)
        {
            var userLevel = User.Undefined;
            if (parameter.Attributes.AccessModeNone >= right)
            {
                userLevel = User.None;
            }
            else if (parameter.Attributes.AccessModeUser >= right)
            {
                userLevel = User.User;
            }
            else if (parameter.Attributes.AccessModeMaintenance >= right)
            {
                userLevel = User.Maintenance;
            }
            else if (parameter.Attributes.AccessModeSpecialist >= right)
            {
                userLevel = User.Specialist;
            }
            else if (parameter.Attributes.AccessModeManufacturer >= right)
            {
                userLevel = User.Manufacturer;
            }

            return userLevel;
        }

        /// <summary>
        /// Legacy definitions use ASCII-string forms for numbers, floats and octets. Strings and
        /// dates both become S40, and None or TimeDifference throw.
        /// </summary>
        private static DataTypeImatic GetParameterDataType(Parameter parameter, bool legacy)
        {
            switch (parameter.Attributes.DataType)
            {
                case DataType.Bool:
                    return DataTypeImatic.Bool;
                case DataType.Int8:
                case DataType.Int16:
                case DataType.Int32:
                case DataType.Uint8:
                case DataType.Uint16:
                    return legacy ? DataTypeImatic.NumericAsAsciiString : DataTypeImatic.I32;
                case DataType.Uint32:
                    // Uint32 keeps a separate U32 type in non-legacy mode, while the smaller
                    // unsigned types share I32.
                    return legacy ? DataTypeImatic.NumericAsAsciiString : DataTypeImatic.U32;
                case DataType.FloatingPoint:
                    return legacy ? DataTypeImatic.FloatAsAsciiString : DataTypeImatic.Float;
                case DataType.VisibleString:
                    return DataTypeImatic.S40;
                case DataType.OctedString:
                    return legacy ? DataTypeImatic.OctetStringAsAsciiString : DataTypeImatic.Os32;
                case DataType.Date:
                    return DataTypeImatic.S40;
                case DataType.None:
                case DataType.TimeDifference:
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only S10 to S40 have a length; any other IMATIC type throws.
        /// </summary>
        private static int GetMaxStringLength(DataTypeImatic dataType)
        {
            switch (dataType)
            {
                case DataTypeImatic.S10:
                    return 10;
                case DataTypeImatic.S20:
                    return 20;
                case DataTypeImatic.S30:
                    return 30;
                case DataTypeImatic.S40:
                    return 40;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The Scale attribute is cast directly, so a value with no matching enum member still
        /// yields a ScaleFactorType without any check here.
        /// </summary>
        internal static ScaleFactorType GetScaleFactorType(Parameter parameter)
        {
            return (ScaleFactorType)parameter.Attributes.Scale;
        }
    }
}
