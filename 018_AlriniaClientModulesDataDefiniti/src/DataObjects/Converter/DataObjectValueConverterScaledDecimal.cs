/*
 * Stores decimal values as scaled integers. A value is divided by ScaleFactor before the wrapped
 * DataObjectValueConverterDecimal encodes or formats it, and the decoded or parsed integer is
 * multiplied by ScaleFactor on the way back. With ScaleFactor 0.1 and S16, 12.3 becomes 123 in
 * both bytes and text, and reading 123 gives 12.3 again. Instance caches one converter per scale
 * factor and wire type under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterScaledDecimal : IDataObjectValueConverter<decimal?>
    {
        #region Attributes

        /// <summary>
        /// The shared converter for the unscaled integer type comes from that converter's own
        /// cache, so every scaled converter over the same type reuses one object.
        /// </summary>
        private readonly DataObjectValueConverterDecimal _decimalConverter;

        #endregion


        #region properties

        public decimal ScaleFactor { get; }

        public DataTypeInt DataTypeInt => _decimalConverter.DataTypeInt;

        #endregion


        private DataObjectValueConverterScaledDecimal(decimal scaleFactor, DataTypeInt unscaledDataType)
        {
            ScaleFactor = scaleFactor;
            _decimalConverter = DataObjectValueConverterDecimal.Instance(unscaledDataType);
        }

        #region Instance sealing

        private static readonly List<DataObjectValueConverterScaledDecimal> _converters = new List<DataObjectValueConverterScaledDecimal>();
        private static readonly object _lock = new object();

        #endregion

        #region converters

        public static DataObjectValueConverterScaledDecimal Instance(decimal scaleFactor, DataTypeInt unscaledDataType)
        {
            lock (_lock)
            {
                // Matching uses decimal equality, so 0.1 and 0.10 find the same cached entry.
                var converter = _converters.FirstOrDefault(x => x.ScaleFactor == scaleFactor && x._decimalConverter.DataTypeInt == unscaledDataType);

                if (converter != null)
                    return converter;

                converter = new DataObjectValueConverterScaledDecimal(scaleFactor, unscaledDataType);
                _converters.Add(converter);
                return converter;
            }
        }

        #endregion


        #region interface implementations

        public byte[] ToByteArray(decimal? value)
        {
            if (!value.HasValue)
                return null;

            // The division throws DivideByZeroException when ScaleFactor is zero. Any fraction
            // left in the quotient is cut toward zero by the decimal converter's cast, so 12.34 at
            // 0.1 stores 123.
            return _decimalConverter.ToByteArray(value.Value / ScaleFactor);
        }

        public decimal? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            var decValue = _decimalConverter.ToValue(bytes);
            var factor = ScaleFactor;
            return decValue == null ? null : (decimal)decValue * factor;
        }

        public string ToString(decimal? value)
        {
            if (!value.HasValue)
                return null;

            // The string holds the raw integer, not the scaled value: 12.3 at 0.1 gives "123",
            // which ToValue(string) turns back into 12.3.
            return _decimalConverter.ToString(value.Value / ScaleFactor);
        }

        public decimal? ToValue(string valueString)
        {
            var decValue = _decimalConverter.ToValue(valueString);
            var factor = ScaleFactor;
            return decValue == null ? null : (decimal)decValue * factor;
        }

        #endregion
    }
}
