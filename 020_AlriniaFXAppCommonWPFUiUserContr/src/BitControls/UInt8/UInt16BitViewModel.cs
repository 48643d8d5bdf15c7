/*
 * Builds a 16-bit UIntXViewModel: the base creates no bits for a size, so this constructor adds
 * sixteen PositionBitViewModel entries and can name them from a list. It wires each bit's
 * CheckedChanged to the base handler. It also gives views the low and high bytes as separate
 * reversed lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitViewModels;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.UInt8
{
    public class UInt16BitViewModel : UIntXViewModel
    {
        private bool _highlightChanges;

        public UInt16BitViewModel(IList<TextIdentifier> bitNames = null)
            : base(16)
        {
            // A null list leaves the bits unnamed; any other list must have exactly 16 entries, or
            // the constructor throws before any bit is built.
            if (bitNames != null && bitNames.Count != 16)
            {
                throw new InvalidOperationException("Invalid length of BitNames List");
            }

            // Add Bits (0-15)
            for (uint iBit = 0; iBit < 16; iBit++)
            {
                var bitViewModel = new PositionBitViewModel(iBit, 0);
                if (bitNames != null)
                {
                    bitViewModel.TextId = bitNames[(int)iBit].TextId;
                    bitViewModel.Name = bitNames[(int)iBit].Text;
                }
                bitViewModel.CheckedChanged += BitVmOnCheckedChanged;
                Bits.Add(bitViewModel);
            }
        }

        /// <summary>
        /// Bits 8 to 15 in reverse, so index 15 comes first; a new list on each read.
        /// </summary>
        public List<BitViewModel> UpperInverseBits
        {
            get
            {
                var tmp = new List<BitViewModel>(Bits.Skip(8));
                tmp.Reverse();
                return tmp;
            }
        }

        public List<BitViewModel> LowerInverseBits
        {
            get
            {
                // Bits 0 to 7 in reverse, so index 7 comes first.
                var tmp = new List<BitViewModel>(Bits.Take(8));
                tmp.Reverse();
                return tmp;
            }
        }

        /// <summary>
        /// Only stored and notified here; nothing in this class reads it.
        /// </summary>
        public bool HighlightChanges
        {
            get { return _highlightChanges; }
            set
            {
                Set(ref _highlightChanges, value, false);
            }
        }
    }
}
