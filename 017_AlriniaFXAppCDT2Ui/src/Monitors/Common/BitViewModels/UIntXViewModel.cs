/*
 * Holds an unsigned integer of a fixed bit width and keeps it in step with a list of bit view
 * models and a hex string. Assigning Value clamps it to Minimum..Maximum, writes the bits through
 * SetBitsFromValue, refreshes HexString and raises ValueChanged. Bit changes go the other way:
 * BitVmOnCheckedChanged calls UpdateValue, which sums the checked bits into Value. The
 * _discardUpdate flag stops that back-flow while SetBitsFromValue is writing bits. Hidden and
 * ShadowHidden drive a show/hide toggle whose image and tooltip follow ShadowHidden.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class UIntXViewModel : ViewModelBase
    {
        /// <summary>
        /// True only while SetBitsFromValue writes IsChecked on the bits, so bit change callbacks
        /// do not recompute Value from a half-written set of bits.
        /// </summary>
        private bool _discardUpdate;
        private ulong? _value;
        private string _closeImage;
        private string _closeToolTip;
        private int _size;
        private string _hexString;
        private TranslatableString _header;
        private ulong _minimum;
        private ulong _maximum;
        private ulong _frameWidth = 200;
        private bool _isAutoTextSize;
        private bool _isReadOnly;
        private bool _valueUpdatePending;
        private bool _hidden;
        private bool _shadowHidden;
        private bool _ignoreHiddenEvent;
        private bool _enabled = true;

        public event EventHandler ValueChanged;

        public event EventHandler HiddenChanged;

        #region Properties

        public virtual ulong? Value
        {
            get => _value;
            set
            {
                // The equality check uses the unclamped input, so with Size 8 and a stored 255,
                // assigning 300 is not equal, is clamped to 255 and raises the change events
                // again.
                if (value.Equals(_value))
                {
                    // For an equal value, ValueChanged is still raised when this device test
                    // passes and the parent is an output.
                    if (RotorkAlignmentHelper.IsRotorkAlignmentDevice(DataItem) && DataItem.Parent.IsOutput)
                    {
                        InvokeValueChanged();
                    }

                    return;
                }

                // Clamping happens before storing, so with Size 8 an input of 300 is kept as 255.
                value = CheckValue(value);

                _value = value;

                RaisePropertyChanged(nameof(Value));

                if (Bits != null && Bits.Any())
                {
                    // SetBitsFromValue ends by calling UpdateValue, which assigns Value again;
                    // when the bits match the value, their sum equals _value and that nested
                    // assignment returns at the equality check.
                    SetBitsFromValue(_value);
                }

                // Runs after the bits are set because UpdateHexString inspects each bit's
                // IsChecked state.
                UpdateHexString();

                InvokeValueChanged();
            }
        }

        public string HexString
        {
            get => _hexString;
            protected set => Set(nameof(HexString), ref _hexString, value);
        }

        public string CloseImage
        {
            get => _closeImage;
            protected set => Set(nameof(CloseImage), ref _closeImage, value);
        }

        public string CloseToolTip
        {
            get => _closeToolTip;
            protected set => Set(nameof(CloseToolTip), ref _closeToolTip, value);
        }

        public int Size
        {
            get => _size;
            private set => Set(nameof(Size), ref _size, value);
        }

        public TranslatableString Header
        {
            get => _header;
            set => Set(nameof(Header), ref _header, value);
        }

        public ulong Minimum
        {
            get => _minimum;
            set => Set(nameof(Minimum), ref _minimum, value);
        }

        public ulong Maximum
        {
            get => _maximum;
            set => Set(nameof(Maximum), ref _maximum, value);
        }

        public ulong FrameWidth
        {
            get => _frameWidth;
            set => Set(nameof(FrameWidth), ref _frameWidth, value);
        }

        public virtual bool IsAutoTextSize
        {
            get => _isAutoTextSize;
            set => Set(nameof(IsAutoTextSize), ref _isAutoTextSize, value);
        }

        public virtual bool IsReadOnly
        {
            get => _isReadOnly;

            set
            {
                if (value == _isReadOnly)
                {
                    return;
                }

                _isReadOnly = value;

                RaisePropertyChanged(nameof(IsReadOnly));

                UpdateIsReadOnly();
            }
        }

        /// <summary>
        /// A PositionBitViewModel takes the value bit at its Position; any other Bits[i] must match
        /// bit i of the value as given by ToBooleanArray. UpdateValue sums their Value fields.
        /// </summary>
        public List<BitViewModel> Bits { get; }

        /// <summary>
        /// Built from a copy, so reversing it leaves Bits in its original order.
        /// </summary>
        public List<BitViewModel> InverseBits
        {
            get
            {
                var inverseBits = new List<BitViewModel>(Bits);

                inverseBits.Reverse();

                return inverseBits;
            }
        }

        public int HexStringLength { get; private set; }

        public int Register { get; set; }

        public string RegisterDisp { get; set; }

        public int RegisterIndex { get; set; }

        public string RegisterIdentifier { get; set; }

        public string DataItemToolTip { get; set; }

        public object UserObject { get; set; }

        public bool ValueUpdatePending
        {
            get => _valueUpdatePending;
            set => Set(nameof(ValueUpdatePending), ref _valueUpdatePending, value);
        }

        public bool Hidden
        {
            get => _hidden;

            set
            {
                Set(nameof(Hidden), ref _hidden, value);
                // Set's result is ignored, so HiddenChanged handling runs even when Hidden did not
                // change.
                InvokeHiddenChanged();
            }
        }

        /// <summary>
        /// Raises no change notification for itself; only CloseImage and CloseToolTip notify the
        /// view.
        /// </summary>
        public bool ShadowHidden
        {
            get => _shadowHidden;

            set
            {
                CloseImage = value ? "WindowClose" : "WindowMaximize";
                CloseToolTip = value ? SoftwareTexts.T_Fieldbus_ShowAlways : SoftwareTexts.T_Fieldbus_HideIfFilterActive;
                _shadowHidden = value;
            }
        }

        public bool Enabled
        {
            get => _enabled;
            set => Set(nameof(Enabled), ref _enabled, value);
        }

        public DataItem DataItem { get; set; }

        #endregion

        #region Commands

        public RelayCommand CloseItemCommand { get; private set; }
        #endregion

        public UIntXViewModel(IList<BitViewModel> bits)
        {
            // The bit width is taken from the number of bit view models given.
            int size = bits.Count;

            // Important that the order in the list is correct
            Bits = new List<BitViewModel>(bits);

            Init(size);
        }

        public UIntXViewModel(int size)
        {
            Bits = new List<BitViewModel>();
            Init(size);
        }

        /// <summary>
        /// Null passes through unchanged; otherwise the value is bounded, e.g. with Maximum 15 an
        /// input of 20 becomes 15.
        /// </summary>
        public ulong? CheckValue(ulong? value)
        {
            if (!value.HasValue)
            {
                return value;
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
            var value = Value;

            // A placeholder is shown when there is no value or every bit is indeterminate; with no
            // bits at all, only a null value gives it. With HexStringLength 3 this is "0x???",
            // while a value of 10 gives "0x00A".
            if (!value.HasValue || (Bits.Any() && Bits.All(s => !s.IsChecked.HasValue)))
            {
                HexString = "0x" + string.Empty.PadLeft(HexStringLength, '?');
            }
            else
            {
                HexString = "0x" + Value.Value.ToString("X" + HexStringLength.ToString(CultureInfo.InvariantCulture));
            }
        }

        public void SetBitsFromValue(ulong? value)
        {
            value = CheckValue(value);
            // Set before any bit is touched and cleared after the loop, so no bit change callback
            // calls UpdateValue mid-write.
            _discardUpdate = true;

            if (!value.HasValue)
            {
                foreach (var bitViewModel in Bits)
                {
                    bitViewModel.IsChecked = null;
                }
            }
            else
            {
                var bits = value.Value.ToBooleanArray(Size).ToList();

                // Stops at the shorter list, so extra bits or extra value bits are ignored. A
                // position bit takes the value bit at its own position, so a sparse or unordered
                // bit list maps right.
                for (var i = 0; i < bits.Count && i < Bits.Count; i++)
                {
                    // ElementAtOrDefault gives false when a position lies past the end of the
                    // value's bits.
                    var bit = Bits[i] is PositionBitViewModel positionBit ? bits.ElementAtOrDefault((int)positionBit.Position) : bits[i];
                    Bits[i].IsChecked = bit;
                }
            }
            _discardUpdate = false;

            // Value is recomputed from the bits just written; a null value leaves Value as it was.
            if (value.HasValue)
            {
                UpdateValue();
            }
        }

        /// <summary>
        /// Hidden still raises PropertyChanged through Set, but HiddenChanged is not raised and
        /// ShadowHidden is not synced.
        /// </summary>
        public void SetHiddenWithoutEvent(bool value)
        {
            _ignoreHiddenEvent = true;
            Hidden = value;
            _ignoreHiddenEvent = false;
        }

        public virtual void UpdateTexts()
        {

        }

        protected virtual void BitVmOnCheckedChanged(object sender, BitEventArgs e)
        {
            if (!_discardUpdate)
            {
                UpdateValue();
            }
        }

        /// <summary>
        /// Adds the Value of each bit whose IsChecked is true, skipping false and null; checked
        /// bits worth 1 and 4 give 5. The Value setter then clamps the sum.
        /// </summary>
        protected virtual void UpdateValue()
        {
            ulong value = 0;

            foreach (var bitViewModel in Bits.Where(s => s.IsChecked != null && s.IsChecked.Value))
            {
                value += bitViewModel.Value;
            }

            Value = value;
        }

        protected virtual void InvokeValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void InvokeHiddenChanged()
        {
            if (_ignoreHiddenEvent)
            {
                return;
            }

            // ShadowHidden follows Hidden, which also switches the close image and tooltip.
            ShadowHidden = Hidden;
            HiddenChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Init(int size)
        {
            CloseItemCommand = new RelayCommand(CloseItem);

            // Decimal division keeps the fraction so Math.Ceiling rounds up to whole hex digits,
            // e.g. 10 bits need 3 digits.
            HexStringLength = (int)Math.Ceiling(size / (decimal)4);
            Size = size;
            Minimum = 0;
            // Largest unsigned value of Size bits, e.g. 8 gives 255; a shift by 64 or more wraps,
            // so that case is set directly.
            Maximum = Size >= 64 ? ulong.MaxValue : (1UL << Size) - 1;

            // Value is still null here, so HexString starts as question marks.
            UpdateHexString();

            ShadowHidden = false;
        }

        /// <summary>
        /// Toggles ShadowHidden only; Hidden and HiddenChanged are untouched.
        /// </summary>
        private void CloseItem()
        {
            ShadowHidden = !ShadowHidden;
        }
        /// <summary>
        /// Pushes the read-only state to every bit; it is called only when IsReadOnly actually
        /// changes.
        /// </summary>
        private void UpdateIsReadOnly()
        {
            foreach (var bit in Bits)
            {
                bit.IsReadOnly = IsReadOnly;
            }
        }
    }
}
