/*
 * Adds nothing to OctetStringUserControl; it only gives a distinct type.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString64UserControl : OctetStringUserControl
  {
    public OctetString64UserControl()
    {
    }
  }
}
