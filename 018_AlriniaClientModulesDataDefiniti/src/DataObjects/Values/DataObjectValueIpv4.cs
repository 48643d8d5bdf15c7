/*
 * Keeps an IP address as a byte array and lets the editor change it as text. Setting UiValue
 * parses the text through the converter and, if that works, stores the text and assigns the bytes
 * to Value. A change to Value runs OnValueChanged, which formats the bytes back into UiValue.
 * Validation and change detection both work on the converter's text form of the bytes, not on the
 * bytes themselves.
 */
using System;
using System.Net;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public class DataObjectValueIpv4 : DataObjectValue<byte[]>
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
                    parsed = DataObjectValueConverter.ToValue(value);
                }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
                {
                    // Text that does not parse keeps the value and its text; the notice shows that
                    // text again in the editor.
                    RaisePropertyChanged();
                    return;
                }

                // This runs only after a parse succeeds. If the text is the same as what is
                // already stored, the setter returns here, so the format and parse round trip
                // started by OnValueChanged stops instead of assigning Value again.
                if (!RaiseAndSetIfChanged(ref _uiValue, value))
                    return;
                Value = parsed;
            }
        }


        public DataObjectValueIpv4(string id, IDataObjectValueConverter<byte[]> dataObjectValueConverter, byte[] valueDefault = null) : base(id, dataObjectValueConverter, valueDefault)
        {
        }

        /// <summary>
        /// An address has no numeric form here, so this always returns null.
        /// </summary>
        public override decimal? GetValueAsDecimal()
        {
            return null;
        }

        protected override void OnValueChanged()
        {
            UiValue = DataObjectValueConverter.ToString(Value);

            base.OnValueChanged();
        }

        /// <summary>
        /// Compares text, not bytes, so two byte arrays that format to the same text count as
        /// unchanged.
        /// </summary>
        protected override bool IsValueBaseDifferentToValue()
        {
            return UiValue != DataObjectValueConverter.ToString(ValueBase);
        }

        protected override string GetDisplayValue(byte[] value, System.Globalization.CultureInfo cultureInfo)
        {
            return DataObjectValueConverter.ToString(value);
        }
        protected override bool Validate(byte[] value, out ValidationError error)
        {
            // A blank text result replaces any error from base with ValueIsNullOrEmpty. Text that
            // is not blank but fails IPAddress.TryParse returns false and keeps whatever error
            // base set.
            bool success = base.Validate(value, out error);
            string ip = DataObjectValueConverter.ToString(value);
            if (string.IsNullOrWhiteSpace(ip))
            {
                error = ValidationError.ValueIsNullOrEmpty;
                success = false;
            }

            return success && IPAddress.TryParse(ip, out _);
        }
        /// <summary>
        /// Only the id, converter and default are passed on, so the clone does not get the current
        /// value or text.
        /// </summary>
        protected override DataObjectValue<byte[]> CloneWithInitialPropertiesImpl()
        {
            return new DataObjectValueIpv4(ID, DataObjectValueConverter, ValueDefault);
        }
    }
}
