/*
 * Holds a Boolean that may also be undefined (null), and converts it between raw text "1"/"0",
 * display text "TRUE"/"FALSE", and "INVALID" for undefined. Every raw string is read through the
 * two-argument TryParseFromRawValue, which the parse, validation and formatting members share.
 * Setting Value notifies bindings first and then raises a value-changed event with the old and new
 * raw strings.
 */
using System;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Boolean
{
    public class BooleanViewModel : BaseViewModel
    {
        public BooleanViewModel()
        {
            // The raw default is "0", meaning false, even though Value itself starts as null.
            DefaultValue = "0";
        }

        #region Value

        private bool? _value;

        public bool? Value
        {
            get => _value;
            set
            {
                // Nullable comparison: null against null, or the same Boolean twice, counts as
                // unchanged, so no notification or event fires.
                if (value == _value)
                {
                    return;
                }

                var oldValue = _value;
                _value = value;
                RaisePropertyChanged("Value");
                // The event carries the raw strings of the old and new values, with null for
                // undefined; for example, going from null to true gives null and "1".
                InvokeValueChanged(new ValueChangedEventArgs(BoolToString(oldValue), BoolToString(_value)));
            }
        }

        #endregion Value

        public sealed override string DefaultValue { get; set; }

        internal override string ValueToRawValueString()
        {
            return BoolToString(Value);
        }

        private string BoolToString(bool? boolValue)
        {
            if (boolValue == null)
            {
                return null;
            }

            return boolValue.Value ? "1" : "0";
        }

        public override void ParseFromRawValue(string value)
        {
            bool? result;

            // Anything other than exactly "0" or "1" throws, for example "true", "01" or null.
            if (!TryParseFromRawValue(value, out result) || result == null)
            {
                throw new InvalidOperationException("Could not parse '" + value + "' as boolean value.");
            }

            Value = new bool?(result.Value);
        }

        public override bool TryParseFromRawValue(string value)
        {
            bool? result;
            return TryParseFromRawValue(value, out result);
        }

        public bool TryParseFromRawValue(string value, out bool? result)
        {
            // Matching is exact and case-sensitive, with no trimming, so " 1" is rejected; a null
            // string falls to default.
            switch (value)
            {
                case "0":
                    result = false;
                    return true;
                case "1":
                    result = true;
                    return true;
                default:
                    result = null;
                    return false;
            }
        }

        public override void ResetToUndefined()
        {
            Value = null;
        }

        public override bool HasValidValue
        {
            get
            {
                if (Value == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Uses the same mapping as ToFormattedValue, but applies it to Value instead of to a raw
        /// string.
        /// </summary>
        public override void UpdateFormattedValue()
        {
            if (Value == null)
            {
                FormattedValue = "INVALID";
            }
            else
            {
                FormattedValue = (Value.Value ? "TRUE" : "FALSE");
            }
        }

        public override string ToFormattedValue(string rawValue)
        {
            bool? value;

            if (TryParseFromRawValue(rawValue, out value) && value != null)
            {
                return (value.Value ? "TRUE" : "FALSE");
            }

            return "INVALID";
        }
    }
}
