using System.Windows;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Views
{
    /// <summary>
    /// Interaction logic for ModbusDiscoveryView.xaml
    /// </summary>
    public partial class ModbusDiscoveryView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModbusDiscoveryView"/> class.
        /// </summary>
        public ModbusDiscoveryView()
        {
            // The XAML content is built before the start position is set.
            InitializeComponent();
			// The discovery window opens centered on the screen, not over its owner.
			WindowStartupLocation = WindowStartupLocation.CenterScreen;
		}
    }
}
