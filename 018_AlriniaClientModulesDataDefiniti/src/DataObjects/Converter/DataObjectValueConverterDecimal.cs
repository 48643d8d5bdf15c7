/*
 * Converts nullable decimal values to and from bytes and strings for one integer wire type chosen
 * by a DataTypeInt, so a caller can hold any integer width as a decimal. Instance hands out one
 * shared converter per DataTypeInt from a locked cache. Each conversion then switches on that type
 * and either casts the decimal to the matching integral type or hands the work to the per-type
 * converters, such as the sbyte, int and long ones, widening their results back to decimal. Null
 * or empty input gives null, and a DataTypeInt outside the listed cases throws
 * ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterDecimal : IDataObjectValueConverter<decimal?>
    {
        #region properties

        /// <summary>
        /// Fixed at construction, this selects the branch every conversion takes and is also the
        /// key the instance is cached under.
        /// </summary>
        public DataTypeInt DataTypeInt { get; }

        private DataObjectValueConverterDecimal(DataTypeInt dataTypeInt)
        {
            DataTypeInt = dataTypeInt;
        }

        #endregion


        #region Instance sealing

        /// <summary>
        /// Holds the converters created so far, at most one per DataTypeInt value, because Instance
        /// adds only after a failed lookup; every access is guarded by _lock.
        /// </summary>
        private static readonly List<DataObjectValueConverterDecimal> _converters = new List<DataObjectValueConverterDecimal>();
        private static readonly object _lock = new object();

        #endregion


        #region converters

        /// <summary>
        /// Returns the cached converter for dataType, or creates and stores one, all under the lock
        /// so that two threads asking for the same type get the same object. The lookup is a linear
        /// scan, which stays short because the list grows by at most one entry per enum value.
        /// </summary>
        public static DataObjectValueConverterDecimal Instance(DataTypeInt dataType)
        {
            lock (_lock)
            {
                var converter = _converters.FirstOrDefault(x => x.DataTypeInt == dataType);

                if (converter != null)
                    return converter;

                converter = new DataObjectValueConverterDecimal(dataType);
                _converters.Add(converter);
                return converter;
            }
        }

        #endregion


        #region interface implementations

        /// <summary>
        /// Casts the decimal to the target integral type and returns BitConverter's bytes in
        /// machine byte order. A decimal-to-integer cast drops the fraction toward zero (for S32,
        /// 7.9 gives 7 and -7.9 gives -7) and throws OverflowException when the result does not fit
        /// the target type.
        /// </summary>
        public byte[] ToByteArray(decimal? value)
        {
            if (!value.HasValue)
                return null;

            var dec = value.Value;

            switch (DataTypeInt)
            {
                case DataTypeInt.U8:
                    return BitConverter.GetBytes((ushort)dec);

                case DataTypeInt.S8:
                    return BitConverter.GetBytes((short)dec);

                case DataTypeInt.U16:
                    return BitConverter.GetBytes((ushort)dec);

                case DataTypeInt.S16:
                    return BitConverter.GetBytes((short)dec);

                case DataTypeInt.U32:
                    return BitConverter.GetBytes((uint)dec);

                case DataTypeInt.S32:
                    return BitConverter.GetBytes((int)dec);

                case DataTypeInt.U64:
                    return BitConverter.GetBytes((ulong)dec);

                case DataTypeInt.S64:
                    return BitConverter.GetBytes((long)dec);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Decoding is handed to the per-type converter for the wire type, and its nullable result
        /// widens implicitly to decimal?. For S32 with bytes {0x34, 0x12}, the int converter
        /// assembles 0x1234 and this returns 4660.
        /// </summary>
        public decimal? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            switch (DataTypeInt)
            {
                case DataTypeInt.S8:
                    {
                        return DataObjectValueConverterSByte.Instance.ToValue(bytes);
                    }

                case DataTypeInt.S16:
                    {
                        return DataObjectValueConverterShort.Instance.ToValue(bytes);
                    }

                case DataTypeInt.S32:
                    {
                        return DataObjectValueConverterInt.Instance.ToValue(bytes);
                    }

                case DataTypeInt.S64:
                    {
                        return DataObjectValueConverterLong.Instance.ToValue(bytes);
                    }

                case DataTypeInt.U8:
                    {
                        return DataObjectValueConverterByte.Instance.ToValue(bytes);
                    }

                case DataTypeInt.U16:
                    {
                        return DataObjectValueConverterUShort.Instance.ToValue(bytes);
                    }

                case DataTypeInt.U32:
                    {
                        return DataObjectValueConverterUInt.Instance.ToValue(bytes);
                    }

                case DataTypeInt.U64:
                    {
                        return DataObjectValueConverterULong.Instance.ToValue(bytes);
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Formats the value as the integer the wire type would carry. The range test against
        /// DataTypeInt's MinValue and MaxValue runs first, so an out-of-range value yields null
        /// instead of an OverflowException from the cast below.
        /// </summary>
        public string ToString(decimal? value)
        {
            if (!value.HasValue)
                return null;

            var valueDec = (decimal)value;

            if (valueDec > DataTypeInt.MaxValue() || valueDec < DataTypeInt.MinValue())
                return null;

            // Each branch narrows the decimal and drops any fraction, so for S32 the value 12.7 is
            // formatted by the int converter as "12".
            switch (DataTypeInt)
            {
                case DataTypeInt.S8:
                    {
                        var valueSByte = (sbyte)valueDec;
                        return DataObjectValueConverterSByte.Instance.ToString(valueSByte);
                    }

                case DataTypeInt.S16:
                    {
                        var valueShort = (short)valueDec;
                        return DataObjectValueConverterShort.Instance.ToString(valueShort);
                    }

                case DataTypeInt.S32:
                    {
                        var valueInt = (int)valueDec;
                        return DataObjectValueConverterInt.Instance.ToString(valueInt);
                    }

                case DataTypeInt.S64:
                    {
                        var valueLong = (long)valueDec;
                        return DataObjectValueConverterLong.Instance.ToString(valueLong);
                    }

                case DataTypeInt.U8:
                    {
                        var valueByte = (byte)valueDec;
                        return DataObjectValueConverterByte.Instance.ToString(valueByte);
                    }

                case DataTypeInt.U16:
                    {
                        var valueUshort = (ushort)valueDec;
                        return DataObjectValueConverterUShort.Instance.ToString(valueUshort);
                    }

                case DataTypeInt.U32:
                    {
                        var valueUint = (uint)valueDec;
                        return DataObjectValueConverterUInt.Instance.ToString(valueUint);
                    }

                case DataTypeInt.U64:
                    {
                        var valueUlong = (ulong)valueDec;
                        return DataObjectValueConverterULong.Instance.ToString(valueUlong);
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }


        }

        /// <summary>
        /// Parses with the per-type converter and widens a successful result to decimal. No null
        /// check on valueString is made here; for the sbyte, int and long converters, null or text
        /// that fails TryParse, including an out-of-range number, comes back as null.
        /// </summary>
        public decimal? ToValue(string valueString)
        {
            switch (DataTypeInt)
            {
                case DataTypeInt.S8:
                    {
                        var valueSByte = DataObjectValueConverterSByte.Instance.ToValue(valueString);
                        return valueSByte == null ? null : (decimal)valueSByte;
                    }

                case DataTypeInt.S16:
                    {
                        var valueShort = DataObjectValueConverterShort.Instance.ToValue(valueString);
                        return valueShort == null ? null : (decimal)valueShort;
                    }

                case DataTypeInt.S32:
                    {
                        var valueInt = DataObjectValueConverterInt.Instance.ToValue(valueString);
                        return valueInt == null ? null : (decimal)valueInt;
                    }

                case DataTypeInt.S64:
                    {
                        var valueLong = DataObjectValueConverterLong.Instance.ToValue(valueString);
                        return valueLong == null ? null : (decimal)valueLong;
                    }

                case DataTypeInt.U8:
                    {
                        var valueByte = DataObjectValueConverterByte.Instance.ToValue(valueString);
                        return valueByte == null ? null : (decimal)valueByte;
                    }

                case DataTypeInt.U16:
                    {
                        var valueUshort = DataObjectValueConverterUShort.Instance.ToValue(valueString);
                        return valueUshort == null ? null : (decimal)valueUshort;
                    }

                case DataTypeInt.U32:
                    {
                        var valueUint = DataObjectValueConverterUInt.Instance.ToValue(valueString);
                        return valueUint == null ? null : (decimal)valueUint;
                    }

                case DataTypeInt.U64:
                    {
                        var valueUlong = DataObjectValueConverterULong.Instance.ToValue(valueString);
                        return valueUlong == null ? null : (decimal)valueUlong;
                    }

                // Reached only for a DataTypeInt value that none of the eight cases covers.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }
}
