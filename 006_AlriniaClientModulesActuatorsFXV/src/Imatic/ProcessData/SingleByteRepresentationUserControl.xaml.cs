/*
 * Code-behind for the single byte representation user control; it only loads its XAML content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData
{
  /// <summary>
  /// Interaction logic for SingleByteRepresentationUserControl.xaml
  /// </summary>
  public partial class SingleByteRepresentationUserControl : UserControl
  {
    public SingleByteRepresentationUserControl()
    {
      InitializeComponent();
    }
  }
}
