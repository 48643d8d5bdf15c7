/*
 * Holds one nullable float for a float input view, together with inclusive Minimum and Maximum
 * bounds. Setting Value raises change notifications and a ValueChanged event, then recomputes
 * ValueOutOfRange. Raw text is parsed with NumberStyles.Any and the invariant culture.
 * UpdateFormattedValue writes "INV" when there is no value and the invariant form of the number
 * otherwise. ToFormattedValue turns raw text into display text without touching Value.
 */
using System;
using System.Globalization;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Float
{
    /// <summary>
    /// ViewModel for floats
    /// </summary>
    public sealed class FloatViewModel : BaseViewModel
    {
        /// <summary>
        /// Null means no value, which HasValidValue reports as invalid.
        /// </summary>
        private float? _value;
        private float _minimum;
        private float _maximum;

        public FloatViewModel()
        {
            // The bounds start at the full finite float range, so every finite value counts as in
            // range until a caller narrows them. PositiveInfinity is above float.MaxValue and is
            // flagged as out of range.
            Minimum = float.MinValue;
            Maximum = float.MaxValue;

            DefaultValue = "0";
            // Starts as "INV" to match the initial null Value, before any UpdateFormattedValue
            // call.
            FormattedValue = "INV";
        }

        public float? Value
        {
            get => _value;
            set
            {
                if (value == _value) return;
                var oldValue = _value;
                _value = value;
                RaisePropertyChanged(nameof(Value));
                // The event carries invariant strings, with null for a missing value; going from
                // null to 2.5 gives (null, "2.5").
                InvokeValueChanged(new ValueChangedEventArgs(ValueToStringImpl(oldValue), ValueToStringImpl(_value)));

                // A null Value compares false against both bounds, so it clears ValueOutOfRange.
                // The flag is updated after both notifications, so their handlers still see the
                // previous flag.
                if (Value < Minimum || Value > Maximum)
                    ValueOutOfRange = true;
                else
                    ValueOutOfRange = false;
            }
        }

        public override void UpdateFormattedValue()
        {
            FormattedValue = !Value.HasValue ? "INV" : Value.Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The minimum value of this Ui element. Using a float, because we usually use that for the Set2Zero Threshold used in float datum-element in Renlanix.
        /// </summary>
        public float Minimum
        {
            get => _minimum;
            set
            {
                // float.Epsilon is the smallest positive float, so only an exact match of the
                // stored bound skips the update.
                if (Math.Abs(value - _minimum) < float.Epsilon) return;
                _minimum = value;
                RaisePropertyChanged(nameof(Minimum));
            }
        }

        /// <summary>
        /// The maximum value of this Ui element. Using a float, because we usually use that for the Set2Zero Threshold used in float datum-element in Renlanix.
        /// </summary>
        public float Maximum
        {
            get => _maximum;
            set
            {
                if (Math.Abs(value - _maximum) < float.Epsilon) return;
                _maximum = value;
                RaisePropertyChanged(nameof(Maximum));
            }
        }

        public override string DefaultValue { get; set; }

        internal override string ValueToRawValueString()
        {
            return ValueToStringImpl(Value);
        }

        private string ValueToStringImpl(float? value)
        {
            return !value.HasValue ? null : value.Value.ToString(CultureInfo.InvariantCulture);
        }

        public override void ParseFromRawValue(string value)
        {
            try
            {
                // NumberStyles.Any with the invariant culture accepts group separators,
                // parentheses and exponents: "1,234.5" gives 1234.5, "(5)" gives -5 and "1e3"
                // gives 1000.
                var temp = float.Parse(value, NumberStyles.Any, CultureInfo.InvariantCulture);
                Value = temp;
            }
            catch (Exception e)
            {
                // Null or unparsable text ends up here. The message goes to the console and Value
                // keeps its previous content.
                Console.WriteLine("ERROR in FloatViewModel: Could not parse from raw value: " + e.Message);
            }
        }

        public override bool TryParseFromRawValue(string value)
        {
            // This only checks whether the text can be parsed. Value is never assigned here.
            return TryParseFromRawValue(value, out _);
        }

        public bool TryParseFromRawValue(string value, out float? result)
        {
            result = null;
            if (!float.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var temp))
                return false;

            result = temp;
            return true;
        }

        public override void ResetToUndefined()
        {
            Value = null;
        }

        /// <summary>
        /// Both bounds are inclusive: with Minimum 0 and Maximum 10, the value 10 is valid and 10.5
        /// is not.
        /// </summary>
        public override bool HasValidValue => Value != null && Value >= Minimum && Value <= Maximum;

        public override string ToFormattedValue(string rawValue)
        {
            try
            {
                // Text is reparsed and reformatted, so "1e3" becomes "1000". Failures return
                // "INVALID", which differs from the "INV" set by UpdateFormattedValue.
                var floatValue = float.Parse(rawValue, NumberStyles.Any, CultureInfo.InvariantCulture);
                return floatValue.ToString(CultureInfo.InvariantCulture);
                
            }
            catch (Exception)
            {
                return "INVALID";
            }
        }
    }
}
