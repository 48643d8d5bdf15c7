/*
 * Adds nothing to OctetStringUserControl; it only gives a distinct type.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString24UserControl : OctetStringUserControl
  {
    public OctetString24UserControl()
    {
    }
  }
}
