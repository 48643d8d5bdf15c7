/*
 * An entry whose Value is a fixed number set at construction, independent of IsChecked.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitViewModels
{
 public class ValueBitViewModel : BitViewModel
 {
  public ValueBitViewModel(ulong value)
  {
   Value = value;
  }

  public sealed override ulong Value
  {
   get;
   set;
  }
 }
}
