/*
 * Shows the Profinet configuration window centered on screen; its content comes from
 * InitializeComponent.
 */
using Alrinia.FX.App.Common.Ui.Window.Base;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Views
{
    /// <summary>
    /// Interaction logic for ProfinetConfigurationView.xaml
    /// </summary>
    public partial class ProfinetConfigurationView : BaseWindow
    {
        public ProfinetConfigurationView()
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
    }
}
