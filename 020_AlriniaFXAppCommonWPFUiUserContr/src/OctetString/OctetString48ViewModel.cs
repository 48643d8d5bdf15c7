/*
 * Fixes the octet count at 48, allowing up to 96 hex digits.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString48ViewModel : OctetStringViewModel
  {
    public OctetString48ViewModel() : base(48) { }
  }
}
