using System.Globalization;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Mmss
{
    /// <summary>
    /// View model for a duration in tenth seconds (raw value), shown as "MM:SS.t" through
    /// MmssConverter; at most 35999 (59:59.9).
    /// </summary>
    public class MmssViewModel : BaseViewModel
    {
        private const uint MaximumTenthSeconds = 35999;
        private uint? _value;
        private string _defaultValue;

        public MmssViewModel()
        {
            DefaultValue = "0";
            FormattedValue = "INVALID";
        }

        public uint? Value
        {
            get => _value;
            set
            {
                if (value == _value) return;
                var oldValue = _value;
                _value = value;
                RaisePropertyChanged(nameof(Value));
                InvokeValueChanged(new ValueChangedEventArgs(oldValue?.ToString(CultureInfo.InvariantCulture), _value?.ToString(CultureInfo.InvariantCulture)));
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
            return Value?.ToString(CultureInfo.InvariantCulture);
        }

        public override void ParseFromRawValue(string value)
        {
            if (value == null)
            {
                Value = null;
                return;
            }

            if (!TryParseFromRawValue(value, out var result))
                throw new System.InvalidOperationException("Could not parse '" + value + "' as MMSS value.");

            Value = result;
        }

        public override bool TryParseFromRawValue(string value)
        {
            return TryParseFromRawValue(value, out _);
        }

        /// <summary>
        /// Accepts tenth seconds from 0 to 35999.
        /// </summary>
        public bool TryParseFromRawValue(string value, out uint result)
        {
            return uint.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result)
                   && result <= MaximumTenthSeconds;
        }

        public override void ResetToUndefined()
        {
            Value = null;
        }

        public override bool HasValidValue => Value.HasValue && Value.Value <= MaximumTenthSeconds;

        public override void UpdateFormattedValue()
        {
            FormattedValue = ToFormattedValue(ValueToRawValueString());
        }

        public override string ToFormattedValue(string rawValue)
        {
            return TryParseFromRawValue(rawValue, out var result) ? MmssConverter.Convert(result) : "INVALID";
        }
    }
}
