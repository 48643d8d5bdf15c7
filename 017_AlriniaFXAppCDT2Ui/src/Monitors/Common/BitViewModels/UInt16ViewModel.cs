/*
 * Shows a 16-bit register as individually checkable bits, one view model per bit item of the
 * register. Each bit is named from its item's text and renamed on every language change. The bits
 * are also offered as two groups of eight in reverse order for display.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class UInt16ViewModel : UIntXViewModel
    {
        #region field members

        private readonly DataItem _fbusRegister;

        private AlternativeTextType _alternativeTextType;

        #endregion

        #region public properties

        /// <summary>
        /// Builds a new list on each read: the entries after the first eight, last first. With bits
        /// added at offsets 0 to 15 this gives 15 down to 8. The order follows the register's
        /// BitList, not the offsets.
        /// </summary>
        public List<BitViewModel> UpperInverseBits
        {
            get
            {
                var upperBitsInverse = new List<BitViewModel>(Bits.Skip(8));

                upperBitsInverse.Reverse();

                return upperBitsInverse;
            }
        }

        /// <summary>
        /// The first eight entries in reverse, for example offsets 7 down to 0.
        /// </summary>
        public List<BitViewModel> LowerInverseBits
        {
            get
            {
                var lowerBitsInverse = new List<BitViewModel>(Bits.Take(8));

                lowerBitsInverse.Reverse();

                return lowerBitsInverse;
            }
        }

        #endregion

        /// <summary>
        /// register must not be null, and a null BitList adds no bits. Each bit view model takes
        /// its position from its item's offset and reports checks through the base class's handler.
        /// </summary>
        public UInt16ViewModel(DataItem register, DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix) : base(16)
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

            Init(dataDefinitionServiceRenlanix);
        }

        private void Init(DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix)
        {
            if (dataDefinitionServiceRenlanix != null)
            {
                this._alternativeTextType = TextHelper.GetAlternativeTextType(dataDefinitionServiceRenlanix.ProductVariant.ProductType);
            }

            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;

            UpdateTexts();
        }

        #region private methods

        private void InstanceOnLanguageChanged(object sender, System.EventArgs e)
        {
            UpdateTexts();
        }
        #endregion

        #region public methods

        /// <summary>
        /// Relies on each bit view model having a BitItem, which the constructor sets for every bit
        /// it adds.
        /// </summary>
        public override void UpdateTexts()
        {
            if (_fbusRegister != null)
            {
                foreach (var bitVm in Bits)
                {
                    bitVm.Name = bitVm.BitItem.Text;
                }
                return;
            }
        }

        #endregion
    }
}
