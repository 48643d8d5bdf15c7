/*
 * Fixes the octet count at 64, allowing up to 128 hex digits.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString64ViewModel : OctetStringViewModel
  {
    public OctetString64ViewModel() : base(64) { }
  }
}
