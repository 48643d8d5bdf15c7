using System.Windows.Controls;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Firmware update wizard, first page: the firmware files per board. Shows the window's view model (inherited DataContext).
    /// </summary>
    public partial class FirmwareUpdateWizard01Control : UserControl
    {
        public FirmwareUpdateWizard01Control()
        {
            InitializeComponent();
        }
    }
}
