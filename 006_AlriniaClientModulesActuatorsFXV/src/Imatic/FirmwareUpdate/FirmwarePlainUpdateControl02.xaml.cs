using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Plain firmware update, right page: start of the download. Shows the window's view model (inherited DataContext).
    /// </summary>
    public partial class FirmwarePlainUpdateControl02 : UserControl
    {
        public FirmwarePlainUpdateControl02()
        {
            InitializeComponent();
        }
    }
}
