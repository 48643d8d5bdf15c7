using System;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    /// <summary>
    /// An 8-bit register whose whole byte holds a command chosen from a list.
    /// </summary>
    public class Mpv8BitViewModel : UIntXViewModel
    {
        private readonly DataItem _fbusRegister;

        private readonly AlternativeTextType _alternativeTextType;

        private bool _isReadOnly;

        public MpvCmdPartViewModel MpvCmdPartViewModel { get; private set; }

        /// <summary>
        /// The display type of the register (with slider, with spinner or plain).
        /// </summary>
        public DisplayType RegisterDisplayMode { get; }

        public override bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                Set(ref _isReadOnly, value);
                MpvCmdPartViewModel.IsReadOnly = value;
            }
        }

        public override ulong? Value
        {
            get => MpvCmdPartViewModel.Value;
            set
            {
                // Nothing to do.
                if (value == Value)
                {
                    return;
                }

                value = CheckValue(value);

                // Convert.ToByte throws above 255, so CheckValue has to bound the value first.
                MpvCmdPartViewModel.Value = value == null ? null : Convert.ToByte(value);

                RaisePropertyChanged();
                UpdateHexString();

                InvokeValueChanged();
            }
        }

        public Mpv8BitViewModel(DataItem register, bool isReadOnly, DisplayType registerDisplayMode, DataDefinitionServiceRenlanix dataDefinitionService) : base(8)
        {
            if (register == null)
            {
                throw new ArgumentNullException(nameof(register));
            }

            _fbusRegister = register;
            RegisterDisplayMode = registerDisplayMode;

            if (dataDefinitionService != null)
            {
                // Without the service the alternative text type keeps its default.
                _alternativeTextType = TextHelper.GetAlternativeTextType(dataDefinitionService.ProductVariant.ProductType);
            }

            Init(isReadOnly);
        }

        public override void UpdateHexString()
        {
            if (MpvCmdPartViewModel == null)
            {
                HexString = "0x" + string.Empty.PadLeft(HexStringLength, '?');
            }
            else
            {
                // The digits come from the selected item, so a value with no list entry shows "??".
                MpvEnumItem selectedItem = MpvCmdPartViewModel.SelectedItem;
                var valueHex = selectedItem != null ? $"{(uint)selectedItem.Value:X2}" : string.Empty.PadLeft(2, '?');

                HexString = "0x" + valueHex;
            }
        }

        public override void UpdateTexts()
        {
            if (_fbusRegister != null && MpvCmdPartViewModel != null)
            {
                // The title comes from the register's own bit item if there is one, otherwise from
                // the first entry of its bit list.
                var bitItem = _fbusRegister.BitItem ?? _fbusRegister.BitList.FirstOrDefault();
                MpvCmdPartViewModel.Title = bitItem != null ? bitItem.Text : _fbusRegister.Text;
            }
        }

        private void Init(bool isReadOnly)
        {
            var bitItem = _fbusRegister.BitItem ?? _fbusRegister.BitList.FirstOrDefault();

            MpvCmdPartViewModel = new MpvCmdPartViewModel(null, _alternativeTextType, bitItem)
            {
                CancelButtonText = new TranslatableString("T_Cancel"),
                OkButtonText = new TranslatableString("T_Ok"),
                IsReadOnly = isReadOnly
            };

            MpvCmdPartViewModel.ValueChanged += MpvCmdPartViewModelOnValueChanged;

            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;

            // Update all texts.
            UpdateTexts();
        }

        private void InstanceOnLanguageChanged(object sender, EventArgs e)
        {
            UpdateTexts();
        }

        private void MpvCmdPartViewModelOnValueChanged(object sender, EventArgs e)
        {
            InvokeValueChanged();
            UpdateHexString();
        }
    }
}
