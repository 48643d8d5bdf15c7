/*
 * Fixes the octet count at 24, allowing up to 48 hex digits.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString24ViewModel : OctetStringViewModel
  {
    public OctetString24ViewModel() : base(24) { }
  }
}
