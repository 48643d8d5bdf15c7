/*
 * Shows an unsigned register value as a fixed-point decimal with Digits decimal places and lets
 * the user edit that decimal through a slider or spinner before committing it. The raw Value and
 * the edited DecimalValue are kept apart: each ValueChanged recomputes DecimalValue from Value,
 * SetCommand converts DecimalValue back into Value, and CancelCommand throws the edit away by
 * recomputing it. Both conversions are virtual, so a derived view model can map the raw value onto
 * another scale. The title comes from the data item and is reloaded when the language changes.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class SliderViewModel : UIntXViewModel
    {
        #region field members
        private AlternativeTextType _alternativeTextType;
        private decimal? _decimalValue;
        private decimal _decimalMinimum;
        private decimal _decimalMaximum;
        private int _digits;
        private string _formatString;
        private bool _showSlider;
        private string _title;
        private string _unit;
        private TranslatableString _cancelButtonText;
        private TranslatableString _okButtonText;
        private bool _allowSpin;
        private bool _showButtonSpinner;
        #endregion

        #region events

        public event EventHandler DecimalValueChanged;

        #endregion

        #region public properties

        /// <summary>
        /// Holds the edited value, which can differ from Value until SetCommand commits it.
        /// </summary>
        public decimal? DecimalValue
        {
            get => _decimalValue;
            set
            {
                // An equal value raises nothing; otherwise both this property and the slider
                // adapter are reported changed and DecimalValueChanged fires.
                if (value == _decimalValue)
                {
                    return;
                }

                _decimalValue = value;

                RaisePropertyChanged(nameof(DecimalValue));
                RaisePropertyChanged(nameof(SliderValueAdapter));
                InvokeDecimalValueChanged();
            }
        }

        public double SliderValueAdapter
        {
            // A null DecimalValue shows the middle of the range, for example 50 for 0 to 100;
            // moving the slider writes a decimal back through DecimalValue.
            get => Convert.ToDouble(DecimalValue ?? (DecimalMinimum + DecimalMaximum) / 2);
            set => DecimalValue = Convert.ToDecimal(value);
        }

        public decimal DecimalMinimum
        {
            get => _decimalMinimum;
            set => Set(ref _decimalMinimum, value);
        }

        public decimal DecimalMaximum
        {
            get => _decimalMaximum;
            set => Set(ref _decimalMaximum, value);
        }

        public int Digits
        {
            get => _digits;
            set
            {
                if (value == _digits)
                {
                    return;
                }

                _digits = value;
                RaisePropertyChanged(nameof(Digits));

                // Digits 2 gives "F2". The field starts at 0, so FormatString stays null until
                // Digits is set to another value; changing Digits does not rescale a DecimalValue
                // already shown.
                FormatString = $"F{_digits}";
            }
        }

        public string FormatString
        {
            get => _formatString;
            set => Set(ref _formatString, value);
        }

        public bool ShowSlider
        {
            get => _showSlider;
            set => Set(ref _showSlider, value);
        }

        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        public string Unit
        {
            get => _unit;
            set => Set(ref _unit, value);
        }

        public TranslatableString CancelButtonText
        {
            get => _cancelButtonText;
            set => Set(ref _cancelButtonText, value);
        }

        public TranslatableString OkButtonText
        {
            get => _okButtonText;
            set => Set(ref _okButtonText, value);
        }

        public bool AllowSpin
        {
            get => _allowSpin;
            set => Set(ref _allowSpin, value);
        }

        public bool ShowButtonSpinner
        {
            get => _showButtonSpinner;
            set => Set(ref _showButtonSpinner, value);
        }

        public RelayCommand SetCommand { get; private set; }

        public RelayCommand CancelCommand { get; private set; }
        #endregion 

        /// <summary>
        /// dataItem must not be null, because its byte size sets the bit width before the body
        /// runs, for example 2 bytes give 16 bits.
        /// </summary>
        public SliderViewModel(DataItem dataItem, DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix) : base(dataItem.ByteSize * 8)
        {
            DataItem = dataItem;
            Init(dataDefinitionServiceRenlanix);
        }

        public override void UpdateTexts()
        {
            if (DataItem != null)
            {
                // Falls back from the item's bit item to its first listed bit, then to the item
                // text.
                var mainBitItem = DataItem.BitItem ?? (DataItem.BitList.Length > 0 ? DataItem.BitList[0] : null);

                Title = mainBitItem != null ? mainBitItem.Text : DataItem.Text;
            }
        }

        #region public methods
        /// <summary>
        /// Divides by 10 to the power of Digits: 752 with Digits 1 gives 75.2. With Digits 0 the
        /// value is returned unscaled.
        /// </summary>
        public decimal GetDecimalValue(ulong value)
        {
            var decimalValue = System.Convert.ToDecimal(value);
            if (Digits == 0)
            {
                return decimalValue;
            }

            decimalValue = decimalValue / (decimal)Math.Pow(10, Digits);
            return decimalValue;
        }

        protected virtual void UpdateDecimalValue()
        {
            // A null Value clears the edited value rather than keeping a stale one.
            if (!Value.HasValue)
            {
                DecimalValue = null;
                return;
            }

            DecimalValue = GetDecimalValue(Value.Value);
        }

        protected virtual void InvokeDecimalValueChanged()
        {
            DecimalValueChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region private methods

        private void Init(DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix)
        {
            if (dataDefinitionServiceRenlanix != null)
            {
                this._alternativeTextType = TextHelper.GetAlternativeTextType(dataDefinitionServiceRenlanix.ProductVariant.ProductType);
            }

            // Both commands are enabled only while the view model is writable.
            SetCommand = new RelayCommand(Set, () => IsReadOnly == false);

            CancelCommand = new RelayCommand(Cancel, () => IsReadOnly == false);

            // Keeps DecimalValue following each raw value change.
            ValueChanged += OnValueChanged;

            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;

            UpdateTexts();
        }

        private void InstanceOnLanguageChanged(object sender, EventArgs e)
        {
            UpdateTexts();
        }

        private void OnValueChanged(object sender, EventArgs eventArgs) => UpdateDecimalValue();

        /// <summary>
        /// Multiplies by 10 to the power of Digits, so 75.2 with Digits 1 becomes 752.
        /// Convert.ToUInt64 rounds a fraction to the nearest integer, halves to even, and throws
        /// OverflowException for negative input.
        /// </summary>
        protected virtual ulong GetULongValue(decimal decimalValue)
        {
            if (Digits == 0)
            {
                return System.Convert.ToUInt64(decimalValue);
            }

            return System.Convert.ToUInt64(decimalValue * (decimal)Math.Pow(10, Digits));
        }

        private void Set()
        {
            // A null edit clears Value; otherwise the scaled raw value is committed.
            if (!DecimalValue.HasValue)
            {
                Value = null;
                return;
            }
            var value = GetULongValue(DecimalValue.Value);
            Value = value;
        }

        private void Cancel()
        {
            // Throws away an uncommitted edit by recomputing DecimalValue from the current Value.
            UpdateDecimalValue();
        }
        #endregion
    }
}
