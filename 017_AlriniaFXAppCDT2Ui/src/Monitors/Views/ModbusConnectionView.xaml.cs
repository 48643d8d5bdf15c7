using System.Windows;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Views
{
    /// <summary>
    /// Interaction logic for ModbusConnectionView.xaml
    /// </summary>
    public partial class ModbusConnectionView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModbusConnectionView"/> class.
        /// </summary>
        public ModbusConnectionView()
        {
            // The XAML content is built before the start position is set.
            InitializeComponent();
			// The dialog opens centered on the screen, not over its owner.
			WindowStartupLocation = WindowStartupLocation.CenterScreen;
		}
    }
}
