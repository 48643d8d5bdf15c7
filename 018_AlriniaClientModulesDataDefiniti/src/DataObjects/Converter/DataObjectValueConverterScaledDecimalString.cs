using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    /// <summary>
    /// Converts values with predefined scaling, e.g. a value 123 scaled with 0.1 is 12.3
    /// A float/double/decimal cannot be used for the scaled value since a floating point task cannot be used in a task series
    /// In this case a integer value is used, e.g. 1230 for 123.0 scaling at 0.1 of the value 123
    /// --> there are no commas while transfering the value
    /// <seealso cref="DataObjectValueConverterDecimalString"/>
    /// </summary>
    public class DataObjectValueConverterScaledDecimalString : IDataObjectValueConverter<decimal?>
    {
        /// <summary>
        /// Cache of converters for each scale factor and unscaled type pair. It is read and
        /// extended only under _lock.
        /// </summary>
        private static readonly List<DataObjectValueConverterScaledDecimalString> _converters = new List<DataObjectValueConverterScaledDecimalString>();
        private static readonly object _lock = new object();

        private readonly DataObjectValueConverterDecimalString _decimalStringConverter;
        public decimal ScaleFactor { get; }

        public DataTypeInt DataTypeInt => _decimalStringConverter.DataTypeInt;

        public DataObjectValueConverterScaledDecimalString(decimal scaleFactor, DataTypeInt unscaledDataType)
        {
            ScaleFactor = scaleFactor;
            _decimalStringConverter = DataObjectValueConverterDecimalString.Instance(unscaledDataType);
        }

        /// <summary>
        /// Returns one shared converter per pair. The lookup and the add happen under one lock, so
        /// concurrent callers asking for the same pair get the same instance.
        /// </summary>
        public static DataObjectValueConverterScaledDecimalString Instance(decimal scaleFactor, DataTypeInt unscaledDataType)
        {
            lock (_lock)
            {
                var foundConverter = _converters
                    .FirstOrDefault(x => x.ScaleFactor == scaleFactor 
                                         && x._decimalStringConverter.DataTypeInt == unscaledDataType);
                if (foundConverter != null) return foundConverter;

                DataObjectValueConverterScaledDecimalString converter =
                     new DataObjectValueConverterScaledDecimalString(scaleFactor, unscaledDataType);
                _converters.Add(converter);
                return converter;
            }
        }

        public byte[] ToByteArray(decimal? value)
        {
            if (value == null) return null;
            // Divides to get the raw integer count that is transferred, e.g. 12.3 at factor 0.1
            // becomes 123. ScaleFactor must not be zero, or decimal division throws.
            return _decimalStringConverter.ToByteArray(value.Value/ScaleFactor);
        }

        public decimal? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            var value = _decimalStringConverter.ToValue(bytes);
            var scaleFactor = ScaleFactor;
            // Scales the raw count back, e.g. 123 * 0.1 = 12.3.
            return value * scaleFactor;
        }

        public string ToString(decimal? value)
        {
            if (value == null) return null;
            return _decimalStringConverter.ToString(value.Value / ScaleFactor);
        }

        public decimal? ToValue(string valueString)
        {
            // Unlike the byte overload, there is no empty check; the text goes straight to the
            // unscaled converter.
            var value = _decimalStringConverter.ToValue(valueString);
            var scaleFactor = ScaleFactor;
            return value * scaleFactor;
        }
    }
}
