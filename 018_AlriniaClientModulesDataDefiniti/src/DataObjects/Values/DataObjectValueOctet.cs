/*
 * Keeps a byte array that the editor shows as colon-separated two-digit hex groups, with the
 * groups in reverse order of the array. Setting UiValue parses the text and assigns Value. A
 * change to Value formats the bytes back into UiValue, and that second pass stops once the text is
 * unchanged. ByteMaxCurrent tracks the last byte index. Validation adds a maximum byte count on
 * top of the base checks. The string overload of Validate lets a caller test candidate text
 * without storing it. Change detection compares the bytes element by element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using ReactiveUI;


namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public class DataObjectValueOctet : DataObjectValue<byte[]>
    {
        private string _uiValue;
        public string UiValue
        {
            get => _uiValue;
            set
            {
                byte[] parsed;
                try
                {
                    parsed = ColonSeparatedValueToByteArray(value);
                }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
                {
                    // Text that does not parse keeps the value and its text; the notice shows that
                    // text again in the editor.
                    RaisePropertyChanged();
                    return;
                }

                if (!RaiseAndSetIfChanged(ref _uiValue, value))
                    return;

                Value = parsed;
                // This is the index of the last byte: 3 bytes give 2, and an empty or null value
                // gives 0.
                ByteMaxCurrent = Value != null ? Value.Length > 0 ? Value.Length - 1 : 0 : 0;
            }
        }

        /// <summary>
        /// Counts bytes, not characters, and defaults to 64 in the constructor.
        /// </summary>
        public uint MaxLength { get; }

        private int _byteMaxCurrent;
        public int ByteMaxCurrent
        {
            get => _byteMaxCurrent;
            private set => RaiseAndSetIfChanged(ref _byteMaxCurrent, value);
        }

        public DataObjectValueOctet(string id, IDataObjectValueConverter<byte[]> dataObjectValueConverter, byte[] valueDefault = null, uint maxLength = 64) : base(id, dataObjectValueConverter, valueDefault)
        {
            MaxLength = maxLength;
        }

        /// <summary>
        /// Text that fails to parse returns the parser's exception message as the error. Otherwise
        /// the base overload that reports text judges the parsed bytes.
        /// </summary>
        public bool Validate(string colonSeperatedValue, out string errorText)
        {
            byte[] value;
            try
            {
                value = ColonSeparatedValueToByteArray(colonSeperatedValue);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
            {
                errorText = e.Message;
                return false;
            }
            var success = Validate(value, out string validationText);
            errorText = validationText;
            return success;
        }

        public override decimal? GetValueAsDecimal()
        {
            return null;
        }

        protected override void OnValueChanged()
        {
            UiValue = ByteArrayToColonSeparatedValue(Value);

            base.OnValueChanged();
        }

        protected override bool IsValueBaseDifferentToValue()
        {
            // Compares the arrays element by element through ListHelper.Equal, not through their
            // text.
            return !ListHelper.Equal(Value, ValueBase);
        }


        protected override string GetDisplayValue(byte[] value, CultureInfo cultureInfo)
        {
            return ByteArrayToColonSeparatedValue(value);
        }

        protected override DataObjectValue<byte[]> CloneWithInitialPropertiesImpl()
        {
            return new DataObjectValueOctet(ID, DataObjectValueConverter, ValueDefault, MaxLength);
        }

        protected override bool Validate(byte[] value, out ValidationError error)
        {
            if (!base.Validate(value, out error))
                return false;

            // With the default MaxLength of 64, a 65-byte value fails with ExceedsMaxInputLength.
            if (value.Length > MaxLength)
            {
                error = ValidationError.ExceedsMaxInputLength;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blank input gives an empty array, not null. Each group is parsed as base-16 by
        /// Convert.ToByte, which throws FormatException on non-hex characters and OverflowException
        /// above FF; the callers catch both.
        /// </summary>
        private static byte[] ColonSeparatedValueToByteArray(string uiValue)
        {
            var valueList = new List<byte>();

            if (string.IsNullOrWhiteSpace(uiValue))
            {
                return valueList.ToArray();
            }

            var splits = uiValue.Split(':');
            foreach (var split in splits)
            {
                var val = Convert.ToByte(split, 16);
                valueList.Add(val);
            }

            // Reversing puts the first group of text at the end of the array. For example,
            // "01:02:0A" parses to 01,02,0A and is stored as [0A,02,01].
            valueList.Reverse();

            return valueList.ToArray();
        }

        /// <summary>
        /// Null gives an empty string. The bytes are copied into a list before reversing, so the
        /// caller's array is not changed. Each byte is written as uppercase two-digit hex, so
        /// [0A,02,01] becomes "01:02:0A".
        /// </summary>
        private static string ByteArrayToColonSeparatedValue(IEnumerable<byte> value)
        {
            var _value = string.Empty;
            if (value == null)
            {
                return _value;
            }
            var valueList = value.ToList();
            valueList.Reverse();
            for (var i = 0; i < valueList.Count; i++)
            {
                var val = valueList[i];

                if (i > 0)
                {
                    _value += ":";
                }

                _value += $"{val.ToString("X2", CultureInfo.InvariantCulture)}";
            }

            return _value;
        }
    }
}
