/*
 * Adds nothing to OctetStringUserControl; it only gives a distinct type.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString8UserControl : OctetStringUserControl
  {
    public OctetString8UserControl()
    {
    }
  }
}
