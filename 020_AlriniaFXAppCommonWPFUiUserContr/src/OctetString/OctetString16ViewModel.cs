/*
 * Fixes the octet count at 16, allowing up to 32 hex digits.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString16ViewModel : OctetStringViewModel
  {
    public OctetString16ViewModel() : base(16) { }
  }
}
