/*
 * Presents a 16-bit register as two bytes: the high byte is edited as eight separate bits through
 * BitsPartViewModel, and the low byte is picked from named command values through
 * MpvCmdPartViewModel. The constructor checks the register layout, then builds the bit part, the
 * command part and the texts in that order. After that, Value, IsReadOnly and HexString are
 * computed from or forwarded to the two parts, and a change in either part is raised again as this
 * model's ValueChanged. Bit names and the command title are re-read from the register description
 * whenever the language changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class Mpv16BitViewModel : UIntXViewModel
    {
        private readonly DataItem _fbusRegister;

        private List<PositionBitViewModel> _bitViewModels;

        /// <summary>
        /// Bit models get positions 0 to 7 within the high byte, but they are named and matched to
        /// register entries with this offset, so they appear as Bit 8 to Bit 15.
        /// </summary>
        private const int BitPositionOffset = 8;

        private readonly AlternativeTextType _alternativeTextType;

        public UInt8ViewModel BitsPartViewModel { get; private set; }
        public MpvCmdPartViewModel MpvCmdPartViewModel { get; private set; }

        private bool _isReadOnly;
        
        /// <summary>
        /// Nine entries: eight with BitSize 1 for the high byte plus one with BitSize 8 for the
        /// command byte.
        /// </summary>
        private const int ExpectedBitListLength = 9;
        private const byte ExpectedNumberOfBits = 8;
        private const byte ExpectedNumberOfBytes = 1;

        private const byte SizeOfByte = 8;
        private const byte SizeOfBit = 1;

        public override bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                Set(ref _isReadOnly, value);
                BitsPartViewModel.IsReadOnly = value;
                MpvCmdPartViewModel.IsReadOnly = value;
            }
        }

        public override ulong? Value
        {
            get
            {
                ulong? result = null;

                // The result is null when either part is null, because adding a null command byte
                // to the shifted bits yields null; for example, bits 0x12 and command 0x05 give
                // 0x1205.
                if (BitsPartViewModel.Value != null)
                {
                    result = BitsPartViewModel.Value << 8;
                }

                if (MpvCmdPartViewModel.Value != null)
                {
                    result = result + MpvCmdPartViewModel.Value;
                }

                return result;
            }
            set
            {
                // Nothing to do.
                if (value == Value)
                {
                    return;
                }

                value = CheckValue(value);

                var v = Convert.ToUInt16(value);

                // Splits the word; for example, 0xABCD sends 0xAB to the bit part and 0xCD to the
                // command part.
                var valueByte1 = (byte)(v >> 8);
                var valueByte2 = (byte)(v & 0x00FF);

                // Prepare data from data object.
                BitsPartViewModel.Value = valueByte1;
                MpvCmdPartViewModel.Value = valueByte2;

                RaisePropertyChanged();
                UpdateHexString();

                InvokeValueChanged();
            }
        }

        /// <summary>
        /// Throws unless the register has a BitList of nine entries, made up of exactly eight
        /// one-bit entries and one eight-bit entry.
        /// </summary>
        public Mpv16BitViewModel(DataItem register, bool isReadOnly, DisplayType registerDisplayMode, DataDefinitionServiceRenlanix dataDefinitionService) : base(16)
        {
            if (register == null)
            {
                throw new ArgumentNullException(nameof(register));
            }

            if (register.BitList == null)
            {
                throw new NullReferenceException(nameof(register.BitList));
            }

            if (register.BitList.Length != ExpectedBitListLength)
            {
                throw new IndexOutOfRangeException(nameof(register.BitList.Length));
            }

            if (register.BitList.Count(x => x.BitSize == SizeOfBit) != ExpectedNumberOfBits)
            {
                throw new IndexOutOfRangeException(nameof(register.BitList));
            }

            if (register.BitList.Count(x => x.BitSize == SizeOfByte) != ExpectedNumberOfBytes)
            {
                throw new InvalidOperationException(nameof(register.BitList));
            }

            _fbusRegister = register;

            Init(isReadOnly);
        }

        public override void UpdateHexString()
        {
            // Check.
            if (BitsPartViewModel == null || MpvCmdPartViewModel == null)
            {
                HexString = "0x" + string.Empty.PadLeft(HexStringLength, '?');
            }
            else
            {
                // Compute data part of HEX string.
                ulong? hexValue1 = BitsPartViewModel.Value;
                // The command byte shown comes from the selected enum item, not from the part's
                // Value, so a value with no matching item prints as "??"; for example, bits 0x03
                // with item 7 give "0x0307".
                MpvEnumItem hexValue2 = MpvCmdPartViewModel.SelectedItem;

                var valueHex1 = hexValue1 != null ? $"{hexValue1.Value:X2}" : string.Empty.PadLeft(2, '?');
                var valueHex2 = hexValue2 != null ? $"{(uint)hexValue2.Value:X2}" : string.Empty.PadLeft(2, '?');

                HexString = "0x" + valueHex1 + valueHex2;
            }
        }

        private void Init(bool isReadOnly)
        {
            // Prepare PositionBitViewModel part.
            InitBitsPartViewModel(isReadOnly);

            // Prepare MpvEnumValue part.
            InitMpvCmdPartViewModel(isReadOnly);
            
            // Runs last because UpdateTexts writes to both the bit models and MpvCmdPartViewModel.
            InitTexts();
        }

        private void InitBitsPartViewModel(bool isReadOnly)
        {
            _bitViewModels = new List<PositionBitViewModel>();
            for (uint i = 0; i < 8; i++)
            {
                var bitViewModel = new PositionBitViewModel(i, BitPositionOffset);

                _bitViewModels.Add(bitViewModel);

                // Single throws if no entry, or more than one, has offset 8 + i, so each of
                // offsets 8 to 15 must appear exactly once.
                bitViewModel.BitItem = _fbusRegister.BitList.Single(x => x.Offset == BitPositionOffset + i);
                // Each bit model goes both into the list owned by the byte part and into the base
                // Bits collection that UpdateTexts walks.
                Bits.Add(bitViewModel);
            }

            BitsPartViewModel = new UInt8ViewModel(_bitViewModels)
            {
                IsReadOnly = isReadOnly
            };
            
            BitsPartViewModel.ValueChanged += BitsPartViewModelOnValueChanged;
        }

        private void InitMpvCmdPartViewModel(bool isReadOnly)
        {
            var bitItem = _fbusRegister.BitItem ?? _fbusRegister.BitList.FirstOrDefault();

            // Passing null enum values makes the command part build its choices from this bit
            // item's ValueList; the bit item falls back to the first BitList entry when the
            // register has none of its own.
            MpvCmdPartViewModel = new MpvCmdPartViewModel(null, _alternativeTextType, bitItem)
            {
                CancelButtonText = new TranslatableString("T_Cancel"),
                OkButtonText = new TranslatableString("T_Ok"),
                IsReadOnly = isReadOnly
            };

            MpvCmdPartViewModel.ValueChanged += MpvCmdPartViewModelOnValueChanged;
        }

        private void InitTexts()
        {
            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;

            // Update all texts.
            UpdateTexts();
        }

        private void InstanceOnLanguageChanged(object sender, EventArgs e)
        {
            UpdateTexts();
        }

        private void UpdateTexts()
        {
            if (_fbusRegister != null)
            {
                foreach (var bit in Bits)
                {
                    bit.Name = bit.BitItem.Text;
                }

                var bitItem = _fbusRegister.BitItem ?? _fbusRegister.BitList.FirstOrDefault();
                MpvCmdPartViewModel.Title = bitItem != null ? bitItem.Text : _fbusRegister.Text;
            }
        }

        /// <summary>
        /// A change in either part is reported as a change of the whole 16-bit value before the hex
        /// text is rebuilt.
        /// </summary>
        private void MpvCmdPartViewModelOnValueChanged(object sender, EventArgs e)
        {
            InvokeValueChanged();
            UpdateHexString();
        }

        private void BitsPartViewModelOnValueChanged(object sender, EventArgs e)
        {
            InvokeValueChanged();
            UpdateHexString();
        }
    }
}
