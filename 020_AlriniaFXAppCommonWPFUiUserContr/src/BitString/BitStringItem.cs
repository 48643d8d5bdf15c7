/*
 * Represents one flag of a bit string: it holds the bit position, the display text and an optional
 * identifier, and it derives FlagValue, the mask for that bit, from the position. Each setter
 * compares before storing and raises a property change only when the value differs. IsChecked also
 * fires CheckedChanged after its property notification, so listeners see the new state.
 */
using System;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitString
{
    public class BitStringItem : TextIdItem
    {
        private int? _position;
        private ulong _flagValue;
        private bool? _isChecked;
        private bool _readOnly;
        private bool _disabled;
        private ushort? _identifier;

        public event EventHandler CheckedChanged;

        protected virtual void InvokeCheckedChanged()
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            var handler = CheckedChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public BitStringItem(int position, string text, ushort? identifier = null)
        {
            Position = position;
            Text = text;
            Identifier = identifier;

            // The Position setter has already computed FlagValue for this position, so this repeat
            // yields the same mask, and the equality check in the FlagValue setter suppresses a
            // second notification.
            this.UpdateFlagValue();
        }

        private void UpdateFlagValue()
        {
            if (!Position.HasValue) throw new InvalidOperationException("Position null");

            // Two to the power of Position is the mask with only that bit set: position 0 gives 1,
            // position 5 gives 32 and position 63 gives 9223372036854775808; position 64 exceeds
            // ulong, and Convert.ToUInt64 throws an overflow error.
            FlagValue = Convert.ToUInt64(Math.Pow(2, Position.Value));
        }

        public int? Position
        {
            get
            {
                return _position;
            }
            private set
            {
                if (value == _position) return;
                _position = value;

                RaisePropertyChanged("Position");

                // Keeps FlagValue in step whenever the position changes.
                UpdateFlagValue();
            }
        }

        public ulong FlagValue
        {
            get
            {
                return _flagValue;
            }
            private set
            {
                if (value == _flagValue) return;
                _flagValue = value;
                RaisePropertyChanged("FlagValue");
            }
        }

        /// <summary>
        /// Nullable, so a flag can hold a third, indeterminate state besides checked and unchecked.
        /// </summary>
        public bool? IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                if (value == _isChecked) return;
                _isChecked = value;
                RaisePropertyChanged("IsChecked");

                // Raised after the property notification and only on a real change, so assigning
                // the same value twice fires neither.
                InvokeCheckedChanged();
            }
        }

        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                if (value == _readOnly) return;
                _readOnly = value;
                RaisePropertyChanged("ReadOnly");
            }
        }

        public bool Disabled
        {
            get
            {
                return _disabled;
            }
            set
            {
                if (value == _disabled) return;
                _disabled = value;
                RaisePropertyChanged("Disabled");
            }
        }

        public ushort? Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                if (value == _identifier) return;
                _identifier = value;
                RaisePropertyChanged("Identifier");
            }
        }
    }
}
