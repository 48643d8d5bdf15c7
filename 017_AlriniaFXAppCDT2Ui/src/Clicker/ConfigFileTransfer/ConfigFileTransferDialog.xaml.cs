/*
 * Code-behind for the configuration file transfer window, whose constructor only loads the XAML
 * layout through InitializeComponent.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer
{
    /// <summary>
    /// Interaktionslogik für ConfigFileTransferDialog.xaml
    /// </summary>
    public partial class ConfigFileTransferDialog : CDT2WindowBase
    {
        public ConfigFileTransferDialog()
        {
            InitializeComponent();
        }
    }
}
