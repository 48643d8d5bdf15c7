/*
 * Edits a 16-bit register as two bytes: the high byte through eight bit view models wrapped in a
 * UInt8ViewModel, and the low byte through a percentage slider. The combined Value is built from
 * both parts when read and split back into them when written. A change in either part is passed on
 * as this view model's own value change and refreshes the hex display. Slider title and bit names
 * come from the register's bit descriptions and are reloaded when the language changes. Both parts
 * are created in Init, so the members that reach into them need Init to have run.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class RotationalSpeed16BitViewModel : UIntXViewModel
    {
        #region field members

        /// <summary>
        /// Register description that supplies the bit items and texts; when null, no bit items are
        /// attached and UpdateTexts does nothing.
        /// </summary>
        private readonly DataItem _fbusRegister;

        private List<PositionBitViewModel> _bitViewModels;

        /// <summary>
        /// The bit part covers register bits 8 to 15, so each bit position 0 to 7 is shifted by
        /// this offset to find its register bit.
        /// </summary>
        private const int BitPositionOffset = 8;
        private AlternativeTextType _alternativeTextType;
        private bool _isReadOnly;

        #endregion

        #region public properties

        public UInt8ViewModel BitsPartViewModel { get; private set; }

        public UInt8SliderViewModel SliderPartViewModel { get; private set; }

        public override bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                Set(ref _isReadOnly, value);
                // Both parts must already exist here; they are locked and unlocked together.
                BitsPartViewModel.IsReadOnly = value;
                SliderPartViewModel.IsReadOnly = value;
            }
        }

        public override ulong? Value
        {
            get
            {
                // Bits 0x03 and slider 50 give 0x0300 + 50 = 818. A null bit part keeps the result
                // null through lifted addition, while a null slider leaves only the shifted high
                // byte.
                ulong? value = null;
                if (BitsPartViewModel.Value != null)
                {
                    value = BitsPartViewModel.Value.Value << BitPositionOffset;
                }

                if (SliderPartViewModel.Value != null)
                {
                    value = value + SliderPartViewModel.Value.Value;
                }

                return value;
            }
            set
            {
                // Skips the split and all notifications when the combined value is unchanged.
                if (value == Value)
                {
                    return;
                }

                value = CheckValue(value);
                // Convert.ToUInt16 throws OverflowException if the checked value is still above
                // 65535.
                var valueUInt16 = System.Convert.ToUInt16(value);
                // The shift binds tighter than the mask, so 0x1234 gives high byte 0x12 here and
                // low byte 0x34 (52) for the slider below; a null value clears both parts.
                BitsPartViewModel.Value = value != null ? System.Convert.ToByte(valueUInt16 >> BitPositionOffset & 0xFF) : null;

                SliderPartViewModel.Value = value != null ? System.Convert.ToByte(valueUInt16 & 0xFF) : null;

                RaisePropertyChanged(nameof(Value));
                UpdateHexString();
                InvokeValueChanged();
            }
        }

        #endregion

        public RotationalSpeed16BitViewModel(DataItem register, bool isReadOnly, DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix) : base(16)
        {
            // Stored before Init because Init and UpdateTexts read it.
            this._fbusRegister = register;
            Init(isReadOnly, dataDefinitionServiceRenlanix);
        }

        public void Init(bool isReadOnly, DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix)
        {
            if (dataDefinitionServiceRenlanix != null)
            {
                this._alternativeTextType = TextHelper.GetAlternativeTextType(dataDefinitionServiceRenlanix.ProductVariant.ProductType);
            }


            this._bitViewModels = new List<PositionBitViewModel>();

            // Eight bit view models are always built so the bit part has a full byte; only with a
            // register are they linked to bit items and added to Bits.
            for (uint i = 0; i < 8; i++)
            {
                var bitViewModel = new PositionBitViewModel(i, BitPositionOffset);

                this._bitViewModels.Add(bitViewModel);

                if (_fbusRegister != null)
                {
                    // Single throws unless the register holds exactly one bit at offset 8 + i, for
                    // example offset 11 for i = 3.
                    bitViewModel.BitItem = this._fbusRegister.BitList.Single(x => x.Offset == BitPositionOffset + i);

                    Bits.Add(bitViewModel);
                }
            }

            BitsPartViewModel = new UInt8ViewModel(_bitViewModels)
            {
                IsReadOnly = isReadOnly,
            };

            BitsPartViewModel.ValueChanged += new System.EventHandler(BitsPartViewModelOnValueChanged);

            SliderPartViewModel = new UInt8SliderViewModel()
            {
                Minimum = 0,
                Maximum = 100,
                CancelButtonText = new TranslatableString("T_Cancel", TextType.ClientTextBox),
                OkButtonText = new TranslatableString("T_Ok", TextType.ClientTextBox),
                Unit = "%",
                ShowButtonSpinner = !isReadOnly,
                AllowSpin = !isReadOnly,
                ShowSlider = true,
                IsReadOnly = isReadOnly
            };

            SliderPartViewModel.ValueChanged += new System.EventHandler(SliderPartViewModelOnValueChanged);

            // Each Init call adds another handler.
            LocalizationService.Instance.LanguageChanged += new System.EventHandler(InstanceOnLanguageChanged);

            // Runs last because it writes the slider title and so needs SliderPartViewModel.
            UpdateTexts();
        }

        #region public methods

        public override void UpdateTexts()
        {
            if (_fbusRegister != null)
            {
                // Falls back from the register's own bit item to its first listed bit, then to the
                // register text.
                var mainBitItem = _fbusRegister.BitItem ?? (_fbusRegister.BitList.Length > 0 ? _fbusRegister.BitList[0] : null);

                SliderPartViewModel.Title = mainBitItem != null ? mainBitItem.Text : _fbusRegister.Text;

                // Only bits at offset 8 and above are named, matched to their view model by
                // position plus the offset; an offset above 15 finds no match and Single throws.
                foreach (var bitItem in _fbusRegister.BitList.Where(x => x.Offset >= BitPositionOffset).ToList())
                {
                    var bitVm = _bitViewModels.Single(x => x.Position + BitPositionOffset == bitItem.Offset);
                    bitVm.Name = bitVm.BitItem.Text;
                }
            }
        }

        public override void UpdateHexString()
        {
            // While the parts are not built yet, the text is "0x" followed by HexStringLength
            // question marks.
            if (BitsPartViewModel == null || SliderPartViewModel == null)
            {
                HexString = "0x" + string.Empty.PadLeft(HexStringLength, '?');
                return;
            }

            var bitValue = BitsPartViewModel.Value;
            var sliderValue = SliderPartViewModel.ByteValue;
            var bitValueHex = bitValue == null ? string.Empty.PadLeft(2, '?') : $"{bitValue.Value:X2}";
            var sliderValueHex = sliderValue == null ? string.Empty.PadLeft(2, '?') : $"{sliderValue.Value:X2}";
            // High byte first, then the slider byte, each as two upper-case hex digits or "??"
            // when null: bits 0x12 and slider 52 give "0x1234".
            HexString = "0x" + bitValueHex + sliderValueHex;
        }
        #endregion

        #region private methods

        private void InstanceOnLanguageChanged(object sender, System.EventArgs e)
        {
            UpdateTexts();
        }

        /// <summary>
        /// A part change is passed on as this view model's change before the hex text is refreshed;
        /// the bit handler below does the same.
        /// </summary>
        private void SliderPartViewModelOnValueChanged(object sender, System.EventArgs e)
        {
            InvokeValueChanged();
            UpdateHexString();
        }

        private void BitsPartViewModelOnValueChanged(object sender, System.EventArgs e)
        {
            InvokeValueChanged();
            UpdateHexString();
        }

        #endregion
    }
}
