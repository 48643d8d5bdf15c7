using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Firmware update wizard, second page: download progress. Shows the window's view model (inherited DataContext).
    /// </summary>
    public partial class FirmwareUpdateWizard02Control : UserControl
    {
        public FirmwareUpdateWizard02Control()
        {
            InitializeComponent();
        }
    }
}
