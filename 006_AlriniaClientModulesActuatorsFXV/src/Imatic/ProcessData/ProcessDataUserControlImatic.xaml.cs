/*
 * Code-behind for the Imatic process data user control; it only loads its XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData
{
  /// <summary>
  /// Interaction logic for ProcessDataUserControlImatic.xaml
  /// </summary>
  public partial class ProcessDataUserControlImatic : UserControl
  {
    public ProcessDataUserControlImatic()
    {
      InitializeComponent();
    }
  }
}
