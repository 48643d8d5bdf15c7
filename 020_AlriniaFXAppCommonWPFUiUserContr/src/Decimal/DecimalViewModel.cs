using System.Globalization;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Decimal
{
    /// <summary>
    /// View model for decimal numbers (scaled values and integers) within Minimum..Maximum, shown
    /// with Digits decimal places. Raw values are invariant-culture numbers.
    /// </summary>
    public class DecimalViewModel : BaseViewModel, IMinMaxViewModel
    {
        private decimal? _value;
        private decimal _minimum;
        private decimal _maximum;
        private string _defaultValue;

        public DecimalViewModel()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DefaultValue = "0";
            FormattedValue = "INV";
        }

        /// <summary>
        /// Setting a new value raises PropertyChanged and ValueChanged, then recomputes
        /// ValueOutOfRange.
        /// </summary>
        public decimal? Value
        {
            get => _value;
            set
            {
                if (value == _value) return;
                var old = _value;
                _value = value;
                RaisePropertyChanged(nameof(Value));
                InvokeValueChanged(new ValueChangedEventArgs(ToRaw(old), ToRaw(_value)));

                ValueOutOfRange = Value < Minimum || Value > Maximum;
            }
        }

        public decimal Minimum
        {
            get => _minimum;
            set
            {
                if (value == _minimum) return;
                _minimum = value;
                RaisePropertyChanged(nameof(Minimum));
            }
        }

        public decimal Maximum
        {
            get => _maximum;
            set
            {
                if (value == _maximum) return;
                _maximum = value;
                RaisePropertyChanged(nameof(Maximum));
            }
        }

        public sealed override string DefaultValue
        {
            get => _defaultValue;
            set
            {
                if (value == _defaultValue) return;
                _defaultValue = value;
                RaisePropertyChanged(nameof(DefaultValue));
            }
        }

        private static string ToRaw(decimal? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        internal override string ValueToRawValueString()
        {
            return ToRaw(Value);
        }

        /// <summary>
        /// Null clears the value; text that is no number throws FormatException.
        /// </summary>
        public override void ParseFromRawValue(string value)
        {
            if (value == null)
            {
                Value = null;
                return;
            }

            Value = decimal.Parse(value, NumberStyles.Any, CultureInfo.InvariantCulture);
        }

        public override bool TryParseFromRawValue(string value)
        {
            return TryParseFromRawValue(value, out _);
        }

        public bool TryParseFromRawValue(string value, out decimal? result)
        {
            result = null;
            if (!decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp))
                return false;

            result = temp;
            return true;
        }

        public override void ResetToUndefined()
        {
            Value = null;
        }

        public override bool HasValidValue => Value != null && Value >= Minimum && Value <= Maximum;

        public override void UpdateFormattedValue()
        {
            FormattedValue = !Value.HasValue ? "INV" : Format(Value.Value);
        }

        public override string ToFormattedValue(string rawValue)
        {
            if (TryParseFromRawValue(rawValue, out var result) && result != null)
                return Format(result.Value);
            return "INVALID";
        }

        private string Format(decimal value)
        {
            return value.ToString("F" + Digits.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }
    }
}
