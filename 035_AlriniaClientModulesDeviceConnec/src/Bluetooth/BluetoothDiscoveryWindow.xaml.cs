using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.Bluetooth
{
    /// <summary>
    /// Interaction logic for BluetoothDiscoveryWindow.xaml
    /// </summary>
    public partial class BluetoothDiscoveryWindow : BaseWindowCard
    {
        public BluetoothDiscoveryWindow()
        {
            InitializeComponent();
        }
    }
}
