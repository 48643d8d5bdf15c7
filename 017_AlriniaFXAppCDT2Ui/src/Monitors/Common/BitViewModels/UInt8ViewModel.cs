/*
 * Provides an 8-bit value made of individually checkable bits. They are built from a register's
 * bit items or from eight ready-made bit view models, or left empty for derived classes. Every bit
 * added by the register and list constructors reports checks through the base class's handler.
 * Only the register-based constructor sets up text loading and language-change updates.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class UInt8ViewModel : UIntXViewModel
    {
        #region field members

        private readonly DataItem _fbusRegister;

        private AlternativeTextType _alternativeTextType;

        #endregion

        #region constructors

        /// <summary>
        /// register must not be null. Bits are added in BitList order with positions taken from the
        /// item offsets, and a null BitList adds none.
        /// </summary>
        public UInt8ViewModel(DataItem register, DataDefinitionServiceRenlanix renlanixDataDefinitionService) : base(8)
        {
            this._fbusRegister = register;

            if (register.BitList?.Length >= 0)
            {
                foreach (var bitItem in register.BitList)
                {
                    var bitVm = new PositionBitViewModel(bitItem.Offset);
                    bitVm.CheckedChanged += BitVmOnCheckedChanged;
                    bitVm.BitItem = bitItem;
                    Bits.Add(bitVm);
                }
            }

            Init(renlanixDataDefinitionService);
        }

        /// <summary>
        /// Adds no bits and keeps no register, so UpdateTexts does nothing. UInt8SliderViewModel
        /// builds on this constructor.
        /// </summary>
        public UInt8ViewModel() : base(8)
        {
        }

        /// <summary>
        /// Requires exactly eight entries and throws InvalidOperationException otherwise. No
        /// register is kept, so the caller must supply and update the bit names.
        /// </summary>
        public UInt8ViewModel(IList<PositionBitViewModel> bitViewModels) : base(8)
        {
            if (bitViewModels.Count != 8)
            {
                throw new System.InvalidOperationException("Invalid length of BitNames List");
            }

            foreach (var bitViewModel in bitViewModels)
            {
                AddBitViewModel(bitViewModel);
            }
        }
        #endregion

        /// <summary>
        /// Acts only for register-based instances, each of whose bit view models carries a BitItem.
        /// </summary>
        public override void UpdateTexts()
        {
            if (_fbusRegister != null)
            {
                foreach (var bitVm in Bits)
                {
                    bitVm.Name = bitVm.BitItem.Text;
                }
            }
        }

        private void Init(DataDefinitionServiceRenlanix renlanixDataDefinitionService)
        {
            if (renlanixDataDefinitionService != null)
            {
                this._alternativeTextType = TextHelper.GetAlternativeTextType(renlanixDataDefinitionService.ProductVariant.ProductType);
            }

            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;

            UpdateTexts();
        }

        #region private methods

        private void InstanceOnLanguageChanged(object sender, System.EventArgs e)
        {
            UpdateTexts();
        }

        /// <summary>
        /// Hooks the check handler so this bit reports to the base class the same way
        /// register-built bits do.
        /// </summary>
        private void AddBitViewModel(PositionBitViewModel bitVm)
        {
            bitVm.CheckedChanged += BitVmOnCheckedChanged;
            Bits.Add(bitVm);
        }
        #endregion
    }
}
