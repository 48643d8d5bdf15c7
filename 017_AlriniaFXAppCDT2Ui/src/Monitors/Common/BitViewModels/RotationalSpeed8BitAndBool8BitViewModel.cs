using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    /// <summary>
    /// A 16-bit register holding a rotational speed of 0 to 100 percent in one byte and eight flag
    /// bits in the other. The register's bit list tells which byte is which: its 8-bit item is the
    /// speed, its single bits are the flags.
    /// </summary>
    public class RotationalSpeed8BitAndBool8BitViewModel : UIntXViewModel
    {
        private const int SizeOfByte = 8;

        private readonly DataItem _fbusRegister;

        /// <summary>
        /// Bit offset of the speed byte inside the register (0 or 8).
        /// </summary>
        private readonly int _speedOffset;

        /// <summary>
        /// Bit offset of the flag byte inside the register (8 or 0).
        /// </summary>
        private readonly int _bitsOffset;

        private List<PositionBitViewModel> _bitViewModels;

        private bool _isReadOnly;

        public UInt8ViewModel BitsPartViewModel { get; private set; }

        public UInt8SliderViewModel SliderPartViewModel { get; private set; }

        public override bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                Set(ref _isReadOnly, value);
                BitsPartViewModel.IsReadOnly = value;
                SliderPartViewModel.IsReadOnly = value;
            }
        }

        /// <summary>
        /// Null whenever either half is null.
        /// </summary>
        public override ulong? Value
        {
            get
            {
                if (BitsPartViewModel.Value == null || SliderPartViewModel.Value == null)
                {
                    return null;
                }

                return (BitsPartViewModel.Value.Value << _bitsOffset) + (SliderPartViewModel.Value.Value << _speedOffset);
            }
            set
            {
                // Nothing to do.
                if (value == Value)
                {
                    return;
                }

                value = CheckValue(value);

                // Convert.ToUInt16 throws above 65535, so CheckValue has to bound the value first.
                var valueUInt16 = Convert.ToUInt16(value);

                BitsPartViewModel.Value = value != null ? Convert.ToByte(valueUInt16 >> _bitsOffset & 0xFF) : null;
                SliderPartViewModel.Value = value != null ? Convert.ToByte(valueUInt16 >> _speedOffset & 0xFF) : null;

                RaisePropertyChanged(nameof(Value));
                UpdateHexString();
                InvokeValueChanged();
            }
        }

        public RotationalSpeed8BitAndBool8BitViewModel(DataItem register, bool isReadOnly) : base(16)
        {
            if (register == null)
            {
                throw new ArgumentNullException(nameof(register));
            }

            _fbusRegister = register;

            // Without an 8-bit item in the list the speed is taken as the low byte.
            var speedItem = register.BitList.FirstOrDefault(x => x.BitSize == SizeOfByte);
            _speedOffset = speedItem != null && speedItem.Offset >= SizeOfByte ? SizeOfByte : 0;
            _bitsOffset = _speedOffset == 0 ? SizeOfByte : 0;

            Init(isReadOnly);
        }

        public override void UpdateTexts()
        {
            if (_fbusRegister == null)
            {
                return;
            }

            // The slider title comes from the register's speed item, else from its main bit item,
            // else from the register text.
            var speedItem = _fbusRegister.BitList.FirstOrDefault(x => x.BitSize == SizeOfByte) ?? _fbusRegister.BitItem;
            SliderPartViewModel.Title = speedItem != null ? speedItem.Text : _fbusRegister.Text;

            foreach (var bitViewModel in _bitViewModels.Where(x => x.BitItem != null))
            {
                bitViewModel.Name = bitViewModel.BitItem.Text;
            }
        }

        public override void UpdateHexString()
        {
            if (BitsPartViewModel == null || SliderPartViewModel == null)
            {
                HexString = "0x" + string.Empty.PadLeft(HexStringLength, '?');
                return;
            }

            var bitValue = BitsPartViewModel.Value;
            // The slider's ByteValue can hold an edited value not yet applied, so it may differ
            // from Value.
            var sliderValue = SliderPartViewModel.ByteValue;
            var bitValueHex = bitValue == null ? string.Empty.PadLeft(2, '?') : $"{bitValue.Value:X2}";
            var sliderValueHex = sliderValue == null ? string.Empty.PadLeft(2, '?') : $"{sliderValue.Value:X2}";

            // The high byte is written first.
            HexString = "0x" + (_bitsOffset > _speedOffset ? bitValueHex + sliderValueHex : sliderValueHex + bitValueHex);
        }

        private void Init(bool isReadOnly)
        {
            _bitViewModels = new List<PositionBitViewModel>();

            // Bit view model i stands for register bit _bitsOffset + i.
            for (uint i = 0; i < 8; i++)
            {
                var bitViewModel = new PositionBitViewModel(i, (uint)_bitsOffset)
                {
                    BitItem = _fbusRegister.BitList.FirstOrDefault(x => x.BitSize == 1 && x.Offset == _bitsOffset + i)
                };

                _bitViewModels.Add(bitViewModel);
                Bits.Add(bitViewModel);
            }

            BitsPartViewModel = new UInt8ViewModel(_bitViewModels)
            {
                IsReadOnly = isReadOnly
            };

            BitsPartViewModel.ValueChanged += PartViewModelOnValueChanged;

            SliderPartViewModel = new UInt8SliderViewModel
            {
                Minimum = 0,
                Maximum = 100,
                CancelButtonText = new TranslatableString("T_Cancel"),
                OkButtonText = new TranslatableString("T_Ok"),
                Unit = "%",
                ShowButtonSpinner = !isReadOnly,
                AllowSpin = !isReadOnly,
                ShowSlider = true,
                IsReadOnly = isReadOnly
            };

            SliderPartViewModel.ValueChanged += PartViewModelOnValueChanged;

            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;

            UpdateTexts();
        }

        private void InstanceOnLanguageChanged(object sender, EventArgs e)
        {
            UpdateTexts();
        }

        private void PartViewModelOnValueChanged(object sender, EventArgs e)
        {
            InvokeValueChanged();
            UpdateHexString();
        }
    }
}
