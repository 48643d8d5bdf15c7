/*
 * Code-behind for the bit representation user control; it only loads its XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData
{
  /// <summary>
  /// Interaction logic for BitRepresentationUserControl.xaml
  /// </summary>
  public partial class BitRepresentationUserControl : UserControl
  {
    public BitRepresentationUserControl()
    {
      InitializeComponent();
    }
  }
}
