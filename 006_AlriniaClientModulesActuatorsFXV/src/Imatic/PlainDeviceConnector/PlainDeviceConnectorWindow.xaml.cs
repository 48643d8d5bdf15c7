/*
 * Code-behind for the plain device connector picker window; it only loads its XAML, and
 * PlainDeviceConnectorViewModel supplies the content.
 */
using System.Windows.Controls;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.PlainDeviceConnector
{
    /// <summary>
    /// Interaction logic for PlainDeviceConnectorWindow.xaml
    /// </summary>
    public partial class PlainDeviceConnectorWindow : BaseWindowCard
    {
        public PlainDeviceConnectorWindow()
        {
            InitializeComponent();
        }
    }
}
