/*
 * A bit identified by its position, whose Value is the power of two for that position while
 * checked and 0 otherwise. BitName adds a display offset, so position 0 with offset 1 reads "Bit
 * 1".
 */
using System;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitViewModels
{
 public class PositionBitViewModel : BitViewModel
 {
  private readonly uint _bitNamePositionOffset;
  private uint _position;

  public PositionBitViewModel(uint position, uint bitNamePositionOffset = 0)
  {
   _bitNamePositionOffset = bitNamePositionOffset;
   Position = position;
  }

  public uint Position
  {
   get
   {
    return _position;
   }
   private set
   {
    Set(ref _position, value);
   }
  }

  public string BitName
  {
   get { return $"Bit {Position + _bitNamePositionOffset}"; }
  }

  public override ulong Value
  {
   get
   {
    if (!IsChecked.HasValue || !IsChecked.Value)
    {
     return 0;
    }
    // Position 3 checked gives 8.
    return Convert.ToUInt64(Math.Pow(2, Position));
   }
  }
 }
}
