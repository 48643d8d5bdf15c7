/*
 * Presents an 8-bit register value as a percentage slider limited to 0–100, and delegates the
 * value itself to an embedded slider view model. Reads and writes of Value go straight to the
 * slider. Changes raised by the slider are relayed back as this view model's value-change event,
 * together with a refresh of the hex display. The slider's title comes from the register's bit
 * description and is reloaded when the language changes.
 */
using System;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class RotationalSpeed8BitViewModel : UIntXViewModel
    {
        private readonly DataItem _fbusRegister;
                
        private AlternativeTextType _alternativeTextType;
        
        /// <summary>
        /// The constructor's isReadOnly flag goes only to the slider; this field keeps its default
        /// until IsReadOnly is assigned.
        /// </summary>
        private bool _isReadOnly;        

        public UInt8SliderViewModel SliderPartViewModel { get; private set; }

        public override bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                Set(ref _isReadOnly, value);
                // Needs the slider to exist, which Init ensures in the constructor; this keeps the
                // slider's editing state in step with this view model.
                SliderPartViewModel.IsReadOnly = value;
            }
        }

        public override ulong? Value
        {
            get
            {
                ulong? result = null;
                if (SliderPartViewModel.Value != null)
                {
                    result = SliderPartViewModel.Value;
                }

                return result;
            }
            set
            {
                // Nothing to do.
                if (value == SliderPartViewModel.Value)
                {
                    return;
                }

                // CheckValue comes from the base class, and its result, not the raw input, is what
                // reaches the slider.
                value = CheckValue(value);

                // Convert.ToByte throws OverflowException for a value above 255.
                SliderPartViewModel.Value = value == null ? null : Convert.ToByte(value);
                RaisePropertyChanged();

                UpdateHexString();

                // Raised after the hex text is updated, so listeners of the event see the new hex
                // string.
                InvokeValueChanged();
            }
        }

        public RotationalSpeed8BitViewModel(DataItem register, bool isReadOnly, DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix) : base(8)
        {
            _fbusRegister = register;

            Init(isReadOnly, dataDefinitionServiceRenlanix);
        }

        public override void UpdateTexts()
        {
            if (_fbusRegister != null)
            {
                // Prefers the register's single bit item, otherwise the first entry of its bit
                // list; with neither, the register's own text becomes the title.
                var bitItem = _fbusRegister.BitItem ?? _fbusRegister.BitList.FirstOrDefault();
                SliderPartViewModel.Title = bitItem != null ? bitItem.Text : _fbusRegister.Text;
            }
        }

        public override void UpdateHexString()
        {
            if (SliderPartViewModel == null)
            {
                // Before the slider exists, the hex text is "0x" followed by HexStringLength
                // question marks.
                HexString = "0x" + string.Empty.PadLeft(HexStringLength, '?');
            }
            else
            {
                var value = SliderPartViewModel.ByteValue;
                // Example: byte 100 gives 0x64, and no value gives 0x??.
                var valueHex = value == null ? string.Empty.PadLeft(2, '?') : $"{value.Value:X2}";

                HexString = "0x" + valueHex;
            }
        }

        private void Init(bool isReadOnly, DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix)
        {
            if (dataDefinitionServiceRenlanix != null)
            {
                // Without a service, the alternative text type keeps its default value.
                _alternativeTextType = TextHelper.GetAlternativeTextType(dataDefinitionServiceRenlanix.ProductVariant.ProductType);
            }

            // Prepare slider view model.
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
            // Changes raised by the slider are relayed through this handler.
            SliderPartViewModel.ValueChanged += SliderPartViewModelOnValueChanged;

            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;

            // Update all texts.
            UpdateTexts();
        }

        private void InstanceOnLanguageChanged(object sender, EventArgs e)
        {
            UpdateTexts();
        }

        private void SliderPartViewModelOnValueChanged(object sender, EventArgs e)
        {
            // Re-raises the slider's change as this view model's event and refreshes the hex text
            // from the slider's byte.
            InvokeValueChanged();
            UpdateHexString();
        }
    }
}
