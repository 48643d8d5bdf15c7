/*
 * Code-behind for the high/low byte representation user control; it only loads its XAML content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData
{
  /// <summary>
  /// Interaction logic for HighLowByteRepresentationUserControl.xaml
  /// </summary>
  public partial class HighLowByteRepresentationUserControl : UserControl
  {
    public HighLowByteRepresentationUserControl()
    {
      InitializeComponent();
    }
  }
}
