/*
 * Code-behind that only loads the XAML-defined serial port selection window, a BaseWindowCard
 * shown modally by DeviceConnectorViewModel.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.Serial
{
    /// <summary>
    /// Interaction logic for SerialPortConnectionWindow.xaml
    /// </summary>
    public partial class SerialPortConnectionWindow : BaseWindowCard
    {
        public SerialPortConnectionWindow()
        {
            InitializeComponent();
        }
    }
}
