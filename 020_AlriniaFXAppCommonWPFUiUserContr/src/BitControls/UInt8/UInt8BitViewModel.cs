/*
 * Builds an 8-bit UIntXViewModel from text identifiers or from ready-made PositionBitViewModel
 * instances. Each bit is subscribed to the base bit handler before it is added, so checking it
 * updates Value.
 */
using System.Collections.Generic;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitViewModels;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.UInt8
{
    public class UInt8BitViewModel : UIntXViewModel
    {
        private bool _highlightChanges;

        /// <summary>
        /// Adds no bits, so Bits stays empty and the Value setter skips syncing any bits.
        /// </summary>
        public UInt8BitViewModel()
            : base(8)
        {
        }

        /// <summary>
        /// A non-null bitNames list is indexed 0 to 7, so it needs at least eight entries; the
        /// offset is passed unchanged to every PositionBitViewModel.
        /// </summary>
        public UInt8BitViewModel(IList<TextIdentifier> bitNames, uint bitNamePositionOffset = 0)
            : base(8)
        {
            // Add Bits (0-7)
            for (uint iBit = 0; iBit < 8; iBit++)
            {
                var bitViewModel = new PositionBitViewModel(iBit, bitNamePositionOffset);
                if (bitNames != null)
                {
                    bitViewModel.TextId = bitNames[(int)iBit].TextId;
                    bitViewModel.Name = bitNames[(int)iBit].Text;
                }
                this.AddBitViewModel(bitViewModel);
            }
        }

        /// <summary>
        /// Adds the given bits in list order; their count is not checked against 8.
        /// </summary>
        public UInt8BitViewModel(IList<PositionBitViewModel> bitViewModels) : base(8)
        {
            // Add Bits
            foreach (var positionBitViewModel in bitViewModels)
            {
               AddBitViewModel(positionBitViewModel);
            }
        }

        /// <summary>
        /// Subscribes before adding, so every bit in Bits reports its changes back into Value.
        /// </summary>
        private void AddBitViewModel(PositionBitViewModel bitVm)
        {
            bitVm.CheckedChanged += BitVmOnCheckedChanged;
            Bits.Add(bitVm);
        }

        public bool HighlightChanges
        {
            get { return _highlightChanges;}
            set
            {
                Set(ref _highlightChanges, value, false);
            }
        }
    }
}
