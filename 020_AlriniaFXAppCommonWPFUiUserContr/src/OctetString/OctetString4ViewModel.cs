/*
 * Fixes the octet count at 4, allowing up to 8 hex digits.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString4ViewModel : OctetStringViewModel
  {
    public OctetString4ViewModel() : base(4) { }
  }
}
