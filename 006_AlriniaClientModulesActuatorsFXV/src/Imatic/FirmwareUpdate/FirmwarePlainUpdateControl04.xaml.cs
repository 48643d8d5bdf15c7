using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Plain firmware update, right page while downloading: progress and current operation. Shows the window's view model (inherited DataContext).
    /// </summary>
    public partial class FirmwarePlainUpdateControl04 : UserControl
    {
        public FirmwarePlainUpdateControl04()
        {
            InitializeComponent();
        }
    }
}
