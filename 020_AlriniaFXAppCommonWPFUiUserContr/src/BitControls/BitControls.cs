/*
 * Keeps a numeric register value and a list of per-bit view models in step, and shows the value as
 * a fixed-width hex string. Setting Value clamps it to Minimum and Maximum, pushes it into the
 * bits, refreshes HexString and raises ValueChanged. A bit change handled by BitVmOnCheckedChanged
 * goes the other way, summing the checked bits' values back into Value. SetBitsFromValue sets
 * _discardUpdate while it writes the bits, so those writes do not feed back until it recomputes
 * Value once at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using GalaSoft.MvvmLight;
using System.Globalization;
using System.Windows.Controls;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitViewModels;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls
{
    #region UIntXViewModel

    /// <summary>
    /// Carries the affected bit, its old and new tri-state check state and its numeric weight.
    /// </summary>
    public class BitEventArgs : EventArgs
    {
        public BitViewModel BitViewModel { get; set; }
        public bool? NewValue { get; set; }
        public bool? OldValue { get; set; }
        public ulong BitValue { get; set; }
        public BitEventArgs() { }
    }

    public class TextIdentifier
    {
        public string TextId { get; set; }
        public string Text { get; set; }
        public bool NotUsed { get; set; }

        public TextIdentifier() { }

        public TextIdentifier(string textId) { TextId = textId; }

        public TextIdentifier(string textId, string text) { TextId = textId; Text = text; }
    }

    /// <summary>
    /// Bit-register view model whose Value can be null when every bit is undefined.
    /// </summary>
    public class UIntXViewModel : ViewModelBase
    {
        public event EventHandler ValueChanged;

        /// <summary>
        /// Set only inside SetBitsFromValue, so that bit changes it makes itself are not summed one
        /// by one.
        /// </summary>
        private bool _discardUpdate;
        private ulong? _value;

        private int _size;
        private string _hexString;
        private string _header;

        private ulong _minimum;
        private ulong _maximum;

        private bool _isReadOnly;
        private bool _valueUpdatePending;

        private bool _isVisible;

        public UIntXViewModel(IList<BitViewModel> bits)
        {
            int size = bits.Count;

            Bits = new List<BitViewModel>(bits);

            // One hex digit per four bits, rounded up; for example, 10 bits give ceil(2.5) = 3
            // digits.
            HexStringLength = (int)Math.Ceiling((decimal)size / 4);

            Size = size;
            Minimum = 0;
            // All bits set, e.g. 255 for 8 bits. A shift by 64 or more wraps, so that case is
            // set directly.
            Maximum = Size >= 64 ? ulong.MaxValue : (1UL << Size) - 1;

            UpdateHexString();
        }

        /// <summary>
        /// With no bits, Value never reaches SetBitsFromValue, and the hex string starts as "0x"
        /// followed by question marks because Value is still null.
        /// </summary>
        public UIntXViewModel(int size)
        {
            Bits = new List<BitViewModel>();

            HexStringLength = (int)Math.Ceiling((decimal)size / 4);

            Size = size;
            Minimum = 0;
            Maximum = Size >= 64 ? ulong.MaxValue : (1UL << Size) - 1;

            UpdateHexString();
        }

        /// <summary>
        /// Ignored while SetBitsFromValue is writing the bits; otherwise the whole value is
        /// recomputed from every bit.
        /// </summary>
        protected virtual void BitVmOnCheckedChanged(object sender, BitEventArgs e)
        {
            if (_discardUpdate == false)
            {
                UpdateValue();
            }
        }

        /// <summary>
        /// Null only when there are bits and all of them are undefined; null bits mixed with
        /// defined ones count as zero. For example, checked bits with values 1 and 4 give 5, and an
        /// empty Bits list gives 0.
        /// </summary>
        protected virtual void UpdateValue()
        {
            if (Bits.Any() && Bits.All(s => s.IsChecked == null))
            {
                Value = null;
                return;
            }

            ulong sumValue = 0;
            foreach (var bit in this.Bits.Where(s => s.IsChecked == true))
            {
                sumValue += bit.Value;
            }

            Value = sumValue;
        }

        public virtual ulong? Value
        {
            get { return _value; }
            // Inside SetBitsFromValue, UpdateValue assigns Value again; this equality check ends
            // that re-entry when the summed bits reproduce the value just stored. Read-only bits
            // keep their old state, so the sum can differ and be stored instead.
            set
            {
                // Nothing is Changed
                if (value == _value) return;

                // Minimum or Maximum delimited the value or the value have nothing to do with the minimum and maximum
                value = CheckValue(value);

                _value = value;
                RaisePropertyChanged("Value");

                // Check if the Bits are and set them
                if (Bits != null && Bits.Any())
                {
                    SetBitsFromValue(_value);
                }

                UpdateHexString();

                InvokeValueChanged();
            }
        }

        /// <summary>
        /// Null passes through unchanged; for example, with Minimum 0 and Maximum 15, an input of
        /// 20 becomes 15.
        /// </summary>
        public ulong? CheckValue(ulong? value)
        {
            if (value == null)
            {
                return null;
            }

            if (value < Minimum)
            {
                value = Minimum;
            }

            if (value > Maximum)
            {
                value = Maximum;
            }

            return value;
        }

        public virtual void UpdateHexString()
        {
            // All bits are undefined or no value is set
            if (!Value.HasValue || Bits.Any() && Bits.All(s => s.IsChecked == null))
            {
                // One '?' per hex digit, so an undefined 8-bit value shows "0x??".
                HexString = "0x" + string.Empty.PadLeft(HexStringLength, '?');
            }
            else // Set all other Bits based on value
            {
                // Zero-padded to the digit count, so 255 with 3 digits shows "0x0FF".
                HexString = "0x" + Value.Value.ToString("X" + HexStringLength.ToString(CultureInfo.InvariantCulture));
            }
        }

        public void SetBitsFromValue(ulong? value)
        {
            // Check the Min & Max
            value = CheckValue(value);

            // Disable Updating while setting the bits from value
            _discardUpdate = true;

            // Undefined
            if (!value.HasValue)
            {
                foreach (var bit in Bits)
                {
                    bit.IsChecked = null;
                }
            }
            else // Set all other Bits based on value
            {
                // Entries are applied to Bits by position, so the list must not be longer than
                // Bits.
                var boolItems = value.Value.ToBooleanArray(Size).ToList();

                for (int i = 0; i < boolItems.Count; i++)
                {
                    bool boolItem = boolItems[i];
                    // Read-only bits keep their current state, and the final UpdateValue includes
                    // them as they are.
                    if (Bits[i].IsReadOnly == false)
                    {
                        Bits[i].IsChecked = boolItem;
                    }
                }
            }

            // Allow updating value from bit selection again
            _discardUpdate = false;

            // Set value from isCheckedBits
            UpdateValue();
        }

        public int Size
        {
            get { return _size; }
            // Through MvvmLight's Set, PropertyChanged is raised only when the value changes, and
            // false means no Messenger broadcast.
            private set { Set(ref _size, value, false); }
        }

        public string HexString
        {
            get { return _hexString; }
            protected set { Set(ref _hexString, value, false); }
        }

        public string Header
        {
            get { return _header; }
            set { Set(ref _header, value, false); }
        }

        public ulong Minimum
        {
            get { return _minimum; }
            set { Set(ref _minimum, value, false); }
        }

        public ulong Maximum
        {
            get { return _maximum; }
            set { Set(ref _maximum, value, false); }
        }

        public virtual bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                if (value == _isReadOnly) return;
                _isReadOnly = value;
                RaisePropertyChanged("IsReadOnly");
                // Copies the flag to every bit, which also makes SetBitsFromValue leave all bits
                // unchanged while it is set.
                UpdateIsReadOnly();
            }
        }

        private void UpdateIsReadOnly()
        {
            foreach (var bitViewModel in Bits)
            {
                bitViewModel.IsReadOnly = IsReadOnly;
            }
        }

        public List<BitViewModel> Bits { get; }

        /// <summary>
        /// Builds a new reversed copy on each read; Bits itself is not reordered.
        /// </summary>
        public List<BitViewModel> InverseBits
        {
            get
            {
                var tmp = new List<BitViewModel>(Bits);
                tmp.Reverse();
                return tmp;
            }
        }

        public int HexStringLength { get; }

        public object Tag { get; set; }

        public int Register { get; set; }

        public bool ValueUpdatePending
        {
            get { return _valueUpdatePending; }
            set { Set(ref _valueUpdatePending, value, false); }
        }

        /// <summary>
        /// This is used to show/hide any bit-control via triggers
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set { Set(ref _isVisible, value, false); }
        }

        protected virtual void InvokeValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Pairs a numeric bit weight with a text id and display text.
    /// </summary>
    public class ValueBit : TextIdentifier
    {
        public ulong Value { get; set; }

        public ValueBit(ulong value, string textId = null, string text = null)
        {
            Value = value;
            TextId = textId;
            Text = text;
        }
    }

    #endregion
}
