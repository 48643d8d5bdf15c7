/*
 * Adds nothing to OctetStringUserControl; it only gives it a distinct type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  public class OctetString48UserControl : OctetStringUserControl
  {
    public OctetString48UserControl()
    {
    }
  }
}
