/*
 * Code-behind for the settings window; it only loads its XAML-defined content.
 */
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Settings.Default
{
    public partial class SettingsDialog : BaseWindow
    {
        public SettingsDialog()
        {
            InitializeComponent();
        }
    }
}
