/*
 * Fixes the octet count at 8, allowing up to 16 hex digits.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString8ViewModel : OctetStringViewModel
  {
    public OctetString8ViewModel() : base(8) { }
  }
}
