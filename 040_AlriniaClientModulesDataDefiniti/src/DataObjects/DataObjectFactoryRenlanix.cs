/*
 * Turns file-level Renlanix data object definitions into typed `DataObjectRenlanix` wrappers.
 * `Create` first resolves a `DataType` through `GetDataType`, which refines raw U16 and U32
 * entries, and then picks the matching value class and converter. Default, minimum and maximum are
 * decoded through that same converter, and the result is wrapped together with the product type
 * and the source file object. Only `ParameterTypeCT` entries get a default; every other kind gets
 * null. The dummy helpers build placeholder wrappers with a fixed product type and an empty file
 * object, and the small internal getters cast raw numeric fields of the file object to enums.
 */
using UnitType = Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.UnitType;
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using StorageType = Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.StorageType;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects
{
    /// <summary>
    /// Factory class which can be used for creating <see cref="DataObjectRenlanix"/> objects
    /// </summary>
    public static class DataObjectFactoryRenlanix
    {
        /// <summary>
        /// Creates an instance of <see cref="DataObjectRenlanix"/>
        /// </summary>
        public static DataObjectRenlanix Create(IFileDataObjectRenlanix dataObject, ProductType productType, Dictionary<string, ValueList> allValueLists)
        {
            // The resolved type, not the raw file type, drives the switch, so a U16 with a
            // `RefType` takes the Enum branch and some U32 entries take the time-of-day branch.
            var dataType = GetDataType(dataObject);
            // Defaults are only read for `ParameterTypeCT` entries; for channel, process or any
            // other file object the value objects below receive a null default.
            var isParameter = dataObject is ParameterTypeCT;

            switch (dataType)
            {
                case DataType.I16:
                case DataType.U16:
                case DataType.I32:
                case DataType.U32:
                case DataType.Mmss01:
                case DataType.U8:
                case DataType.Hhmm:
                    // The raw `ScalFactor` number is cast to `ScaleFactorType` and turned into a
                    // numeric factor, which is passed both to the converter and to the value
                    // object so the two agree.
                    var scaleFactor = GetScaleFactorType(dataObject).GetScaleFactorValue();
                    // A converter is obtained per call from the scale factor and the integer width
                    // chosen by `GetDataTypeInt`, e.g. Mmss01 decodes as U16 and Hhmm as U32.
                    var converter = DataObjectValueConverterScaledDecimal.Instance(scaleFactor, GetDataTypeInt(dataType));
                    // Both time types share the scaled integer decoding above and differ only in
                    // the value class and display type they get.
                    var isTimeSpan = dataType == DataType.Mmss01 || dataType == DataType.Hhmm;

                    if (isTimeSpan)
                    {
                        // Minimum and maximum are decoded for every entry, while the default is
                        // decoded only for parameters; the unit goes through `MapToUnitType`,
                        // which throws for unit codes it has no case for.
                        return new DataObjectRenlanix<DataObjectValueTimeSpan>(new DataObjectValueTimeSpan(
                            dataObject.Id,
                            MapToTimeSpanDisplayType(dataType),
                            converter,
                            scaleFactor,
                            isParameter ? converter.ToValue(dataObject.DefaultValue) : null,
                            converter.ToValue(dataObject.ValueMin),
                            converter.ToValue(dataObject.ValueMax),
                            MapToUnitType(dataObject.Unit)), productType, dataObject);
                    }
                    // The plain integer types I16, U16, I32, U32 and U8 end up here as scaled
                    // decimals.
                    return new DataObjectRenlanix<DataObjectValueScaled>(new DataObjectValueScaled(
                            dataObject.Id,
                            converter,
                            scaleFactor,
                            isParameter ? converter.ToValue(dataObject.DefaultValue) : null,
                            converter.ToValue(dataObject.ValueMin),
                            converter.ToValue(dataObject.ValueMax),
                            MapToUnitType(dataObject.Unit)), productType, dataObject);

                // This branch is reached through `GetDataType` for a U16 with a non-empty
                // `RefType`; the value list is looked up by that key, and the dictionary indexer
                // throws `KeyNotFoundException` if `allValueLists` has no such entry.
                case DataType.Enum:
                    return new DataObjectRenlanix<DataObjectValueEnum>(new DataObjectValueEnum(dataObject.Id, DataObjectValueConverterUInt.Instance, allValueLists[dataObject.RefType],
                        isParameter ? DataObjectValueConverterUInt.Instance.ToValue(dataObject.DefaultValue) : null), productType, dataObject);

                case DataType.S10:
                case DataType.S20:
                case DataType.S30:
                case DataType.S40:
                    // The same length (10, 20, 30 or 40) limits both the converter and the value
                    // object, and the converter also gets the shared invalid-character pattern.
                    var maxStringLength = GetMaxStringLength(dataType);
                    return new DataObjectRenlanix<DataObjectValueString>(new DataObjectValueString(dataObject.Id, DataObjectValueConverterString.Instance(maxStringLength, GetInvalidStringCharsRegex()), isParameter ? dataObject.DefaultValue : null, maxStringLength), productType, dataObject);

                case DataType.Bool:
                    return new DataObjectRenlanix<DataObjectValueBool>(new DataObjectValueBool(dataObject.Id, DataObjectValueConverterBool.Instance, isParameter ? DataObjectValueConverterBool.Instance.ToValue(dataObject.DefaultValue) : null), productType, dataObject);

                case DataType.DrvCmd:
                    return new DataObjectRenlanix<DataObjectValueDrvCmd>(new DataObjectValueDrvCmd(dataObject.Id, DataObjectValueConverterUInt.Instance, isParameter ? DataObjectValueConverterUInt.Instance.ToValue(dataObject.DefaultValue) : null), productType, dataObject);

                case DataType.Os4:
                case DataType.Os8:
                case DataType.Os16:
                case DataType.Os24:
                case DataType.Os32:
                case DataType.Os48:
                case DataType.Os64:
                case DataType.Os128:
                    // The octet length comes from the raw file type through `GetDataTypeSize`, not
                    // from the resolved `DataType`.
                    return new DataObjectRenlanix<DataObjectValueOctet>(new DataObjectValueOctet(dataObject.Id, DataObjectValueConverterByteArray.Instance, isParameter ? DataObjectValueConverterByteArray.Instance.ToValue(dataObject.DefaultValue) : null, ((DataTypeRenlanix)dataObject.Type).GetDataTypeSize()), productType, dataObject);
                
                case DataType.Float:
                    return new DataObjectRenlanix<DataObjectValueFloat>(new DataObjectValueFloat(dataObject.Id, DataObjectValueConverterFloat.Instance, isParameter ? DataObjectValueConverterFloat.Instance.ToValue(dataObject.DefaultValue) : null), productType, dataObject);

                case DataType.Bs16:
                case DataType.Bs32:
                case DataType.Bs64:
                    // Bitstrings, like enums, need the value list named by `RefType`, so a missing
                    // key makes the indexer throw here as well.
                    return new DataObjectRenlanix<DataObjectValueBitstring>(new DataObjectValueBitstring(dataObject.Id, DataObjectValueConverterUInt.Instance, allValueLists[dataObject.RefType], isParameter ? DataObjectValueConverterUInt.Instance.ToValue(dataObject.DefaultValue) : null), productType, dataObject);

                case DataType.Ewc:
                    return new DataObjectRenlanix<DataObjectValueEwc>(new DataObjectValueEwc(dataObject.Id, DataObjectValueConverterUInt.Instance, isParameter ? DataObjectValueConverterUInt.Instance.ToValue(dataObject.DefaultValue) : null), productType, dataObject);

                case DataType.IPv4:
                    return new DataObjectRenlanix<DataObjectValueIpv4>(new DataObjectValueIpv4(dataObject.Id, DataObjectValueConverterIpv4.Instance, isParameter ? DataObjectValueConverterIpv4.Instance.ToValue(dataObject.DefaultValue) : null), productType, dataObject);

                // Invalid and any `DataType` without a case above throw, with the resolved type in
                // the message.
                case DataType.Invalid:
                default:
                    throw new ArgumentOutOfRangeException($"out of range dataType: {dataType}");
            }
        }

        /// <summary>
        /// Creates a dummy object for <see cref="DataObjectValueBool"/>
        /// </summary>
        public static DataObjectRenlanix CreateDummyBool(
            string id = null
          , DataObjectType dataObjectType = DataObjectType.CTdata)
        {
            // A null id becomes an empty string, there is no default, and the file object comes
            // from `CreateDummy`, which is null for `DataObjectType.Unknown`.
            return new DataObjectRenlanix<DataObjectValueBool>(
                new DataObjectValueBool(id ?? string.Empty,  DataObjectValueConverterBool.Instance, null)
              , ProductType.AC | ProductType.Multi
              , CreateDummy(dataObjectType)
            );
        }
        
        /// <summary>
        /// Creates a dummy object for <see cref="DataObjectValueScaled"/>
        /// </summary>
        public static DataObjectRenlanix CreateDummyScaled(
            string id = null
          , DataObjectType dataObjectType = DataObjectType.CTdata
          , decimal minValue = decimal.MinValue
          , decimal maxValue = decimal.MaxValue)
        {
            // The dummy uses a fixed factor of 1 with a U16 converter.
            const int constScaleFactorValue = 1;

            // The limits default to the full decimal range rather than the U16 range, and the cast
            // gives the null unit literal a type so it binds to the nullable unit parameter.
            return new DataObjectRenlanix<DataObjectValueScaled>(
                new DataObjectValueScaled(
                    id ?? string.Empty
                  , DataObjectValueConverterScaledDecimal.Instance(1, DataTypeInt.U16)
                  , constScaleFactorValue
                  , null
                  , minValue
                  , maxValue
                  , (UnitTypeBase?)null)
              , ProductType.AC | ProductType.Multi
              , CreateDummy(dataObjectType)
            );
        }
        
        /// <summary>
        /// Creates a dummy object for <see cref="DataObjectValueString"/>
        /// </summary>
        public static DataObjectRenlanix CreateDummyString(
            string id = null
          , DataObjectType dataObjectType = DataObjectType.CTdata)
        {
            // The converter is limited to 20 characters while the value object receives 20 * 20 =
            // 400 as its maximum, and its default is an empty string rather than null.
            const int maxLength = 20;

            return new DataObjectRenlanix<DataObjectValueString>(
                new DataObjectValueString(
                    id ?? string.Empty
                  , DataObjectValueConverterString.Instance(maxLength, GetInvalidStringCharsRegex())
                  , string.Empty
                  , maxLength * 20)
              , ProductType.AC | ProductType.Multi
              , CreateDummy(dataObjectType)
            );
        }

        /// <summary>
        /// General regex that can be use for filtering invalid string characters
        /// </summary>
        /// <remarks>The filter is just symbol based, it does not have any context</remarks>
        public static string GetInvalidStringCharsRegex()
        {
            // The class is negated, so one match is any character outside the listed set; the
            // hyphen between % and < forms a range, so every character from % through < (including
            // digits, &, ', (, ), *, +, comma, hyphen, period, / , : and ;) counts as allowed.
            return "[^a-zA-Z0-9!?.:,;(\")/+*&%-<>='_ ]";
        }

        internal static DataType GetDataType(IFileDataObjectRenlanix dataObject)
        {
            // The raw `Type` number is cast without checking; values outside the enum reach `Map`
            // as unnamed values.
            var type = (DataTypeRenlanix)dataObject.Type;

            switch (type)
            {
                // A U16 that names a value list is an enumeration; a U16 without `RefType` falls
                // through to the normal mapping.
                case DataTypeRenlanix.U16:
                    if (!string.IsNullOrEmpty(dataObject.RefType))
                        return DataType.Enum;
                    break;

                // A U32 is read as an Hhmm time only when it is operating data and its unit code
                // is 2; any other U32 falls through.
                case DataTypeRenlanix.U32:
                    if (IsOperatingData(dataObject) && dataObject.Unit == 2)
                        return DataType.Hhmm;
                    break;
            }

            // All other types, and the U16 and U32 cases that did not match, use the `Map`
            // extension for the raw type.
            return type.Map();
        }

        internal static bool IsOperatingData(IFileDataObjectRenlanix dataObject)
        {
            // `casted` is only dereferenced after the type test, so non-parameter objects return
            // false without touching it; a parameter counts as operating data when its
            // `ParameterType` equals 128.
            var casted = dataObject as ParameterTypeCT;
            return dataObject is ParameterTypeCT && casted.ParameterType == 128;
        }

        internal static ScaleFactorType GetScaleFactorType(IFileDataObjectRenlanix dataObject)
        {
            // A plain cast with no range check, so an undefined scale factor number passes through
            // as an unnamed enum value.
            return (ScaleFactorType)dataObject.ScalFactor;
        }

        internal static AssemblyGroup GetAssemblyGroup(IFileDataObjectRenlanix dataObject)
        {
            // `StorageLocation` is cast directly to `AssemblyGroup` with no validation.
            return (AssemblyGroup)dataObject.StorageLocation;
        }

        internal static StorageType GetStorageType(IFileDataObjectRenlanix dataObject)
        {

            // Only the low four bits of `PrimaryMemory` are kept, e.g. 0x35 gives storage type 5;
            // the upper bits are ignored.
            return (StorageType)(dataObject.PrimaryMemory & 0xF);
        }

        internal static DataObjectType GetDataObjectType(IFileDataObjectRenlanix dataObject)
        {
            // The checks run in order and the first match wins; an object of none of the three
            // types yields Unknown instead of throwing.
            if (dataObject is ParameterTypeCT) return DataObjectType.CTdata;
            if (dataObject is ChannelType) return DataObjectType.CcData;
            if (dataObject is ProcData) return DataObjectType.Procdata;

            return DataObjectType.Unknown;
        }

        /// <summary>
        /// Only the four string types have a length; any other `DataType` throws.
        /// </summary>
        private static int GetMaxStringLength(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.S10:
                    return 10;
                case DataType.S20:
                    return 20;
                case DataType.S30:
                    return 30;
                case DataType.S40:
                    return 40;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static UnitTypeBase MapToUnitType(ushort unitValue)
        {
            // The raw unit number is cast without checking; any value with no case below reaches
            // the default branch and throws.
            UnitType unitType = (UnitType)unitValue;

            switch (unitType)
            {
                // Invalid is the one code that maps to Unknown instead of failing, so entries
                // without a unit still produce a value object.
                case UnitType.Invalid:
                    return UnitTypeBase.Unknown;
                case UnitType.Percent:
                    return UnitTypeBase.Percent;
                case UnitType.Second:
                    return UnitTypeBase.Second;
                case UnitType.Milliampere:
                    return UnitTypeBase.MilliAmp;
                case UnitType.Ampere:
                    return UnitTypeBase.Amp;
                case UnitType.Millivolt:
                    return UnitTypeBase.MilliVolt;
                case UnitType.Volt:
                    return UnitTypeBase.Volt;
                case UnitType.Newtonmeter:
                    return UnitTypeBase.NewtonMeter;
                case UnitType.Footpound:
                    return UnitTypeBase.FootPound;
                case UnitType.Celsius:
                    return UnitTypeBase.Celsius;
                case UnitType.Fahrenheit:
                    return UnitTypeBase.Fahrenheit;
                case UnitType.Promille:
                    return UnitTypeBase.Promille;
                case UnitType.Minute:
                    return UnitTypeBase.Minute;
                case UnitType.Millisecond:
                    return UnitTypeBase.Millisecond;
                case UnitType.Hour:
                    return UnitTypeBase.Hour;
                // `Bar` is reported as `UnitTypeBase.Barg`.
                case UnitType.Bar:
                    return UnitTypeBase.Barg;
                case UnitType.Degree:
                    return UnitTypeBase.Degree;
                case UnitType.RoundsPerMinute:
                    return UnitTypeBase.RoundsPerMinute;
                case UnitType.Day:
                    return UnitTypeBase.Day;
                case UnitType.Grams:
                    return UnitTypeBase.Gram;
                case UnitType.Kilobyte:
                    return UnitTypeBase.Kilobyte;
                case UnitType.Hertz:
                    return UnitTypeBase.Hertz;
                case UnitType.Ohm:
                    return UnitTypeBase.Ohm;
                case UnitType.Watt:
                    return UnitTypeBase.Watt;
                case UnitType.Millimeter:
                    return UnitTypeBase.Millimeter;
                case UnitType.Kilonewton:
                    return UnitTypeBase.KiloNewton;
                case UnitType.MillimetersPerMinute:
                    return UnitTypeBase.MillimetersPerMinute;
                case UnitType.OperatingTimePerSwingAngle:
                    return UnitTypeBase.OperatingTimePerSwingAngle;
                case UnitType.RevolutionsPerStroke:
                    return UnitTypeBase.RevolutionsPerStroke;
                case UnitType.Reduction:
                    return UnitTypeBase.Reduction;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only the two time types have a display type; `Create` calls this only after `isTimeSpan`
        /// is true, so the throw is not reached from there.
        /// </summary>
        private static TimeSpanDisplayType MapToTimeSpanDisplayType(this DataType dataType)
        {
            switch (dataType)
            {
                case DataType.Mmss01:
                    return TimeSpanDisplayType.Mmss01;
                case DataType.Hhmm:
                    return TimeSpanDisplayType.Hhmm;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dataType), dataType, null);
            }
        }

        /// <summary>
        /// The result is the integer width the scaled converter decodes with; the time types reuse
        /// the widths of their storage, U16 for Mmss01 and U32 for Hhmm.
        /// </summary>
        private static DataTypeInt GetDataTypeInt(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.U8:
                    return DataTypeInt.U8;
                case DataType.I16:
                    return DataTypeInt.I16;
                case DataType.U16:
                    return DataTypeInt.U16;
                case DataType.I32:
                    return DataTypeInt.I32;
                case DataType.U32:
                    return DataTypeInt.U32;
                case DataType.Mmss01:
                    return DataTypeInt.U16;
                case DataType.Hhmm:
                    return DataTypeInt.U32;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dataType), dataType, null);
            }
        }

        /// <summary>
        /// Returns a fresh, unpopulated file object of the kind that `GetDataObjectType` maps back
        /// to the same `DataObjectType`; Unknown gives null.
        /// </summary>
        private static IFileDataObjectRenlanix CreateDummy(DataObjectType dataObjectType)
        {
            switch (dataObjectType)
            {
                case DataObjectType.Unknown:
                    return null;
                case DataObjectType.Procdata:
                    return new ProcData();
                case DataObjectType.CTdata:
                    return new ParameterTypeCT();
                case DataObjectType.CcData:
                    return new ChannelType();
            }

            // Only values outside the four named cases reach this throw.
            throw new ArgumentOutOfRangeException(nameof(dataObjectType), dataObjectType, null);
        }
    }
}
