/*
 * Fixes the octet count at 32, allowing up to 64 hex digits.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString32ViewModel : OctetStringViewModel
  {
    public OctetString32ViewModel() : base(32) { }
  }
}
