/*
 * Stores integer-valued decimals as the ASCII text of the number instead of as raw binary, for the
 * same eight integer widths. Instances are cached per DataTypeInt under a lock, exactly as in the
 * binary decimal converter. Range checks, truncation, parsing and formatting are all forwarded to
 * the matching DataObjectValueConverterDecimal, so the text and binary forms share one set of
 * width rules. Only the step between bytes and text, through AsciiStringHelper, is done here.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterDecimalString : IDataObjectValueConverter<decimal?>
    {
        #region properties

        public DataTypeInt DataTypeInt { get; }

        private DataObjectValueConverterDecimalString(DataTypeInt dataTypeInt)
        {
            DataTypeInt = dataTypeInt;
        }

        #endregion


        #region Instance sealing

        private static readonly List<DataObjectValueConverterDecimalString> _converters = new List<DataObjectValueConverterDecimalString>();
        private static readonly object _lock = new object();

        #endregion


        #region converters

        public static DataObjectValueConverterDecimalString Instance(DataTypeInt dataType)
        {
            lock (_lock)
            {
                var converter = _converters.FirstOrDefault(x => x.DataTypeInt == dataType);

                if (converter != null)
                    return converter;

                converter = new DataObjectValueConverterDecimalString(dataType);
                _converters.Add(converter);
                return converter;
            }
        }

        #endregion


        #region interface implementations

        /// <summary>
        /// The bytes are the ASCII form of ToString's result, so 300 with S16 becomes the
        /// characters "300". The range check and truncation happen inside that ToString call.
        /// </summary>
        public byte[] ToByteArray(decimal? value)
        {
            if (!value.HasValue)
                return null;

            var dec = (decimal) value;

            return AsciiStringHelper.GetBytes(ToString(dec));
        }

        /// <summary>
        /// Decodes the ASCII text and parses it at this width, so text beyond the width's range,
        /// such as "200" for S8, yields null.
        /// </summary>
        public decimal? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            var s = AsciiStringHelper.GetString(bytes);

            return DataObjectValueConverterDecimal.Instance(DataTypeInt).ToValue(s);
        }

        public string ToString(decimal? value)
        {
            return DataObjectValueConverterDecimal.Instance(DataTypeInt).ToString(value);
        }

        public decimal? ToValue(string valueString)
        {
            return DataObjectValueConverterDecimal.Instance(DataTypeInt).ToValue(valueString);
        }

        #endregion
    }
}
