using System;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    /// <summary>
    /// View model of single position bit
    /// </summary>
    public class PositionBitViewModel : BitViewModel
    {        
        private readonly uint _bitNamePositionOffset;
        private uint _position;

        /// <summary>
        /// Initializes a new instance of the <see cref="PositionBitViewModel"/> class.
        /// </summary>
        public PositionBitViewModel(uint position, uint bitNamePositionOffset = 0)
        {
            _bitNamePositionOffset = bitNamePositionOffset;
            Position = position;
        }

        /// <summary>
        /// Gets the position of the bit in byte(s)
        /// </summary>
        public uint Position
        {
            get => _position;
            private set { Set(ref _position, value); }
        }

        /// <summary>
        /// Gets the name of the bit
        /// </summary>
        public string BitName => $"Bit {Position + _bitNamePositionOffset}";

        /// <summary>
        /// The weight is returned only while the bit is checked, for example 32 at position 5;
        /// otherwise it is 0.
        /// </summary>
        public override ulong Value
        {
            get
            {
                if (IsChecked == null || IsChecked.Value == false)
                {
                    return 0;
                }

                return Convert.ToUInt64(Math.Pow(2.0, Position));
            }
        }
    }
}
