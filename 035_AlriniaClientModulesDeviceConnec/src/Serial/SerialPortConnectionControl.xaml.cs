/*
 * Code-behind that only loads the XAML-defined serial port connection control through
 * InitializeComponent.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.Serial
{
    /// <summary>
    /// Interaction logic for SerialPortConnectionControl.xaml
    /// </summary>
    public partial class SerialPortConnectionControl : UserControl
    {
        public SerialPortConnectionControl()
        {
            InitializeComponent();
        }
    }
}
