/*
 * Shows the Profinet connection window centered on screen; its layout comes from
 * InitializeComponent.
 */
using System.Windows;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Views
{
    /// <summary>
    /// Interaction logic for ProfinetConnectionView.xaml
    /// </summary>
    public partial class ProfinetConnectionView : BaseWindow
    {
        public ProfinetConnectionView()
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
    }
}
