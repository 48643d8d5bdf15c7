namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.String
{
    /// <summary>
    /// View model for text of at most MaxLength characters; the raw value is the text itself.
    /// </summary>
    public abstract class StringViewModel : BaseViewModel
    {
        private string _value;
        private string _defaultValue;

        protected StringViewModel(int maxLength)
        {
            MaxLength = maxLength;
            DefaultValue = string.Empty;
            FormattedValue = "INVALID";
        }

        /// <summary>
        /// The most characters the text may hold.
        /// </summary>
        public int MaxLength { get; }

        /// <summary>
        /// Text longer than MaxLength throws instead of being stored.
        /// </summary>
        public string Value
        {
            get => _value;
            set
            {
                if (value == _value) return;
                if (value != null && value.Length > MaxLength)
                    throw new System.InvalidOperationException("Text longer than " + MaxLength + " characters.");

                var oldValue = _value;
                _value = value;
                RaisePropertyChanged(nameof(Value));
                InvokeValueChanged(new ValueChangedEventArgs(oldValue, _value));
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
            return Value;
        }

        public override void ParseFromRawValue(string value)
        {
            if (value != null && !TryParseFromRawValue(value))
                throw new System.InvalidOperationException("Could not parse '" + value + "' as text of at most " + MaxLength + " characters.");

            Value = value;
        }

        public override bool TryParseFromRawValue(string value)
        {
            return value != null && value.Length <= MaxLength;
        }

        public override void ResetToUndefined()
        {
            Value = null;
        }

        public override bool HasValidValue => Value != null;

        public override void UpdateFormattedValue()
        {
            FormattedValue = Value ?? "INVALID";
        }

        public override string ToFormattedValue(string rawValue)
        {
            return TryParseFromRawValue(rawValue) ? rawValue : "INVALID";
        }
    }

    public class String10ViewModel : StringViewModel
    {
        public String10ViewModel() : base(10) { }
    }

    public class String20ViewModel : StringViewModel
    {
        public String20ViewModel() : base(20) { }
    }

    public class String30ViewModel : StringViewModel
    {
        public String30ViewModel() : base(30) { }
    }

    public class String40ViewModel : StringViewModel
    {
        public String40ViewModel() : base(40) { }
    }
}
