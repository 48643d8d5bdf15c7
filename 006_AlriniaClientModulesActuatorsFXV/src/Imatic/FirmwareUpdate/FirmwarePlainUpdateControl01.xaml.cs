using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Plain firmware update, left page: connection and the firmware file choice. Shows the window's view model (inherited DataContext).
    /// </summary>
    public partial class FirmwarePlainUpdateControl01 : UserControl
    {
        public FirmwarePlainUpdateControl01()
        {
            InitializeComponent();
        }
    }
}
