using System;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls
{
    /// <summary>
    /// Common base of the typed value editors: the value travels as a raw string (RawValue), is
    /// shown as FormattedValue, and every change is reported through ValueChanged.
    /// </summary>
    public abstract class BaseViewModel : ViewModelBase
    {
        private string _formattedValue;
        private bool _isReadOnly;
        private bool _simpleReadOnly;
        private bool _valueOutOfRange;
        private int _digits;

        /// <summary>
        /// Raised after the value changed, with old and new value as raw strings.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        /// <summary>
        /// Raw string of the value a new parameter starts with.
        /// </summary>
        public abstract string DefaultValue { get; set; }

        /// <summary>
        /// Number of decimal places shown.
        /// </summary>
        public virtual int Digits
        {
            get => _digits;
            set
            {
                if (value == _digits) return;
                _digits = value;
                RaisePropertyChanged(nameof(Digits));
                UpdateFormattedValue();
            }
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                if (value == _isReadOnly) return;
                _isReadOnly = value;
                RaisePropertyChanged(nameof(IsReadOnly));
            }
        }

        /// <summary>
        /// Read-only editors show the plain formatted text instead of the editing controls.
        /// </summary>
        public bool SimpleReadOnly
        {
            get => _simpleReadOnly;
            set
            {
                if (value == _simpleReadOnly) return;
                _simpleReadOnly = value;
                RaisePropertyChanged(nameof(SimpleReadOnly));
            }
        }

        /// <summary>
        /// Set by the numeric editors when the value lies outside Minimum..Maximum.
        /// </summary>
        public bool ValueOutOfRange
        {
            get => _valueOutOfRange;
            set
            {
                if (value == _valueOutOfRange) return;
                _valueOutOfRange = value;
                RaisePropertyChanged(nameof(ValueOutOfRange));
            }
        }

        /// <summary>
        /// The value as display text, refreshed by UpdateFormattedValue on every value change.
        /// </summary>
        public virtual string FormattedValue
        {
            get => _formattedValue;
            set
            {
                if (value == _formattedValue) return;
                _formattedValue = value;
                RaisePropertyChanged(nameof(FormattedValue));
            }
        }

        /// <summary>
        /// The value as raw string; setting parses it into the typed value.
        /// </summary>
        public string RawValue
        {
            get => ValueToRawValueString();
            set => ParseFromRawValue(value);
        }

        public abstract bool HasValidValue { get; }

        internal abstract string ValueToRawValueString();

        public abstract void ParseFromRawValue(string value);

        public abstract bool TryParseFromRawValue(string value);

        public abstract string ToFormattedValue(string rawValue);

        public abstract void UpdateFormattedValue();

        public abstract void ResetToUndefined();

        /// <summary>
        /// Refreshes FormattedValue and the derived properties, then raises ValueChanged.
        /// </summary>
        protected void InvokeValueChanged(ValueChangedEventArgs e)
        {
            UpdateFormattedValue();
            RaisePropertyChanged(nameof(RawValue));
            RaisePropertyChanged(nameof(HasValidValue));
            ValueChanged?.Invoke(this, e);
        }
    }
}
