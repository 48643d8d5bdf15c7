using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData
{
    /// <summary>
    /// A byte shown as its eight bits; list position i is bit i (bit 0 = least significant).
    /// </summary>
    public class EightBitsRepresentation : ByteRepresentationBase, ISingleByteRepresentation
    {
        private byte _value;
        private bool _displayBitsReversed;

        public EightBitsRepresentation(string textId, LocalizationServiceExcel localizationService, List<BitRepresentationBase> bits)
            : base(textId, localizationService)
        {
            Bits = bits;
        }

        public List<BitRepresentationBase> Bits { get; }

        /// <summary>
        /// The bits in display order: bit 0 first, or bit 7 first when DisplayBitsReversed is set.
        /// </summary>
        public IEnumerable<BitRepresentationBase> DisplayedBits =>
            DisplayBitsReversed ? Enumerable.Reverse(Bits).ToList() : Bits;

        public bool DisplayBitsReversed
        {
            get => _displayBitsReversed;
            set
            {
                if (_displayBitsReversed == value)
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref _displayBitsReversed, value);
                this.RaisePropertyChanged(nameof(DisplayedBits));
            }
        }

        public byte Value
        {
            get => _value;
            private set => this.RaiseAndSetIfChanged(ref _value, value);
        }

        public void SetValue(byte value)
        {
            Value = value;
            for (var i = 0; i < Bits.Count && i < 8; i++)
            {
                Bits[i].Value = (value & (1 << i)) != 0;
            }
        }
    }
}
