/*
 * Fixes the octet count at 128, allowing up to 256 hex digits.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString128ViewModel : OctetStringViewModel
  {
    public OctetString128ViewModel() : base(128) { }
  }
}
