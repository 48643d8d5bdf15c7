/*
 * Declares the decimal bounds contract and the abstract base for integer view models. The single
 * long? Value is wide enough for every subclass from Int8 to UInt32, and each subclass sets
 * Minimum and Maximum to its type's range. Assigning Value raises notifications and the
 * ValueChanged event, then recomputes ValueOutOfRange against the bounds.
 */
using GalaSoft.MvvmLight;
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Integer
{
    /// <summary>
    /// Common interface for ViewModels with minimum and maximum values
    /// </summary>
    public interface IMinMaxViewModel
    {
        /// <summary>
        /// The minimum value the view model can store
        /// </summary>
        decimal Minimum { get; set; }

        /// <summary>
        /// The maximum value the view model can store
        /// </summary>
        decimal Maximum { get; set; }
    }
    /// <summary>
    /// View model for integers
    /// </summary>
    public abstract class IntegerViewModel : BaseViewModel, IMinMaxViewModel
    {
        /// <summary>
        /// A long holds every subclass range, including UInt32's maximum of 4294967295.
        /// </summary>
        private long? _value;
        /// <summary>
        /// The bounds are decimal so that they can satisfy IMinMaxViewModel and cover every
        /// subclass range.
        /// </summary>
        private decimal _minimum;
        private decimal _maximum; 
        private bool _showButtonSpinner;
        private string _defaultValue;

        protected IntegerViewModel()
        {
            // The spinner starts visible. Callers can hide it through ShowButtonSpinner.
            ShowButtonSpinner = true;
        }

        public long? Value
        {
            get => _value;
            set
            {
                if (value == _value) return;
                var old = _value;
                _value = value;
                RaisePropertyChanged(nameof(Value));
                // For a missing value, Nullable ToString yields an empty string here, whereas
                // FloatViewModel passes null.
                InvokeValueChanged(new ValueChangedEventArgs(old.ToString(), _value.ToString()));

                // Value is lifted to decimal for the comparison, and a null Value compares false,
                // which clears the flag. For example, UInt8's Maximum is 255, so assigning 300
                // sets ValueOutOfRange. Only this setter recomputes the flag; the Minimum and
                // Maximum setters here do not.
                if (Value < Minimum || Value > Maximum)
                    ValueOutOfRange = true;
                else
                    ValueOutOfRange = false;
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

        public bool ShowButtonSpinner
        {
            get => _showButtonSpinner;
            set
            {
                if (value == _showButtonSpinner) return;
                _showButtonSpinner = value;
                RaisePropertyChanged(nameof(ShowButtonSpinner));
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

        internal override string ValueToRawValueString()
        {
            // A null Value becomes an empty string.
            return Value.ToString();
        }

        public override void ParseFromRawValue(string value)
        {
            // Null text clears the value instead of throwing. Any other text goes through
            // long.Parse, which throws on malformed input.
            if (value == null)
            {
                Value = null;
                return;
            }
            Value = long.Parse(value);
        }

        public override void ResetToUndefined()
        {
            Value = null;
        }

        /// <summary>
        /// Both bounds are inclusive, and a null Value is never valid.
        /// </summary>
        public override bool HasValidValue => Value != null && Value >= Minimum && Value <= Maximum;

        public override void UpdateFormattedValue()
        {
            // "INV" marks a missing value; otherwise the number is written with Int64's ToString.
            FormattedValue = !Value.HasValue ? "INV" : Value.ToString();
        }
    }
}
