/*
 * Byte-sized view model edited with a slider or spinner plus OK and Cancel. ByteValue is the edit
 * buffer: a change of the committed Value reloads it, the Set command writes it back to Value, and
 * Cancel reloads it, which drops the edit. Title, unit, button texts and spinner flags are plain
 * bindable settings filled in by the owner.
 */
using System;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class UInt8SliderViewModel : UInt8ViewModel
    {
        #region field members

        private byte? _byteValue;

        private bool _showSlider;

        private string _title;

        private string _unit;

        private TranslatableString _cancelButtonText;

        private TranslatableString _okButtonText;

        private bool _allowSpin;

        private bool _showButtonSpinner;

        #endregion

        #region public properties

        public byte? ByteValue
        {
            get => _byteValue;
            set
            {
                // Compares as int? so that an equal byte, or two nulls, returns early without
                // notifications.
                if ((int?)value == (int?)_byteValue)
                {
                    return;
                }

                _byteValue = value;

                RaisePropertyChanged(nameof(ByteValue));
                RaisePropertyChanged(nameof(SliderValueAdapter));
            }
        }

        /// <summary>
        /// With no value the slider sits midway between Minimum and Maximum, for example 50 for 0
        /// to 100. Convert.ToByte rounds a double to the nearest integer with ties to even, and
        /// throws OverflowException outside 0 to 255.
        /// </summary>
        public double SliderValueAdapter
        {
            get => Convert.ToDouble(ByteValue ?? (Minimum + Maximum) / 2);
            set => ByteValue = Convert.ToByte(value);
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

        public RelayCommand SetCommand { get; }

        public RelayCommand CancelCommand { get; }
        #endregion
        public UInt8SliderViewModel()
        {
            // Both commands can run only while the view is not read-only.
            SetCommand = new RelayCommand(Set, () => IsReadOnly == false);

            CancelCommand = new RelayCommand(Cancel, () => IsReadOnly == false);

            // Every later change of the committed value reloads the edit buffer.
            ValueChanged += OnValueChanged;
        }

        /// <summary>
        /// The cast keeps the low eight bits in the default unchecked context, so 0x1234 gives
        /// 0x34.
        /// </summary>
        public byte GetByteValue(ulong value)
        {
            return (byte)value;
        }

        protected virtual void UpdateByteValue()
        {
            if (!Value.HasValue)
            {
                ByteValue = null;
                return;
            }

            ByteValue = GetByteValue(Value.Value);
        }

        #region private methods

        private void OnValueChanged(object sender, EventArgs eventArgs) => UpdateByteValue();

        private void Cancel()
        {
            UpdateByteValue();
        }

        private ulong GetULongValue(byte byteValue)
        {
            return System.Convert.ToUInt64(byteValue);
        }

        /// <summary>
        /// Commits the edit buffer to Value. An empty buffer clears the committed value.
        /// </summary>
        private void Set()
        {
            if (!ByteValue.HasValue)
            {
                Value = null;
                return;
            }

            var value = GetULongValue(ByteValue.Value);
            Value = value;
        }
        #endregion
    }
}
