/*
 * Models one bit of a register as a checkable item for the user interface. The IsChecked setter
 * sends each change out through the CheckedChanged event as a BitEventArgs, which carries the bit
 * model, the old and new check states, and the numeric weight read from the virtual Value. Value
 * is a plain property here, and derived classes can override it to compute a weight from the check
 * state. TextStretch and BoolValue are computed from other properties, so the setters those depend
 * on raise the extra notifications the view needs.
 */
using System;
using System.Windows.Media;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    /// <summary>
    /// Event data for CheckedChanged; BitValue is read from the sender's Value after the new check
    /// state has been stored.
    /// </summary>
    public class BitEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the source bit view model.
        /// </summary>
        /// <value>The source bit view model.</value>
        public BitViewModel BitViewModel { get; set; }

        /// <summary>
        /// Gets or sets the new value.
        /// </summary>
        /// <value>The new value.</value>
        public bool? NewValue { get; set; }

        /// <summary>
        /// Gets or sets the old value.
        /// </summary>
        /// <value>The old value.</value>
        public bool? OldValue { get; set; }

        /// <summary>
        /// Gets or sets the bit value.
        /// </summary>
        /// <value>The bit value.</value>
        public ulong BitValue { get; set; }
    }

    public class BitViewModel : ViewModelBase
    {
        private int _registerIndex;
        private string _bitIdentifier;
        private bool _isReadOnly;
        private bool _isUnused;
        private string _name;
        /// <summary>
        /// Starts true, so a new bit stretches its text to fill until this is turned off.
        /// </summary>
        private bool _isAutoTextSize = true;
        private bool? _isChecked;

        public event EventHandler<BitEventArgs> CheckedChanged;

        public int RegisterIndex
        {
            get => _registerIndex;
            set { Set(ref _registerIndex, value); }
        }

        public string BitIdentifier
        {
            get => _bitIdentifier;
            set { Set(ref _bitIdentifier, value); }
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set { Set(ref _isReadOnly, value); }
        }

        public bool IsUnused
        {
            get => _isUnused;
            set { Set(ref _isUnused, value); }
        }

        public string Name
        {
            get => _name;
            set { Set(ref _name, value); }
        }

        public bool IsAutoTextSize
        {
            get => _isAutoTextSize;
            set
            {
                Set(ref _isAutoTextSize, value);
                // TextStretch has no setter of its own, so the view only learns of a change
                // through this explicit notification.
                RaisePropertyChanged(nameof(TextStretch));
            }
        }

        public Stretch TextStretch
        {
            get
            {
                if (!_isAutoTextSize)
                {
                    return Stretch.None;
                }

                return Stretch.Fill;
            }
        }

        public bool? IsChecked
        {
            get => _isChecked;
            set
            {
                // An unused bit can never become checked; a request for true is dropped without
                // notification, while false still goes through.
                if (IsUnused && (value == true))
                {
                    return;
                }

                // Null is stored as false, so once the setter has run the field is never null;
                // only the initial state shows as "?" in BoolValue.
                if (value == null)
                {
                    value = false;
                }

                bool? oldValue;

                if (value == _isChecked)
                {
                    return;
                }

                oldValue = _isChecked;
                _isChecked = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(BoolValue));

                // Raised last, so handlers reading IsChecked or Value already see the new state.
                InvokeCheckedChanged(new BitEventArgs
                {
                    BitViewModel = this,
                    OldValue = oldValue,
                    NewValue = _isChecked,
                    BitValue = Value
                });
            }
        }

        public string BoolValue
        {
            get
            {
                if (!IsChecked.HasValue)
                {
                    return "?";
                }

                return IsChecked.Value == true ? "1" : "0";
            }
        }
        public virtual ulong Value { get; set; }

        public TranslatableString Text { get; set; }
        public BitItem BitItem { get; set; }

        protected virtual void InvokeCheckedChanged(BitEventArgs e)
        {
            CheckedChanged?.Invoke(this, e);
        }
    }
}
