using System.Windows;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Views
{
    /// <summary>
    /// Interaction logic for TestbusConnectionView.xaml
    /// </summary>
    public partial class TestbusConnectionView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TestbusConnectionView"/> class.
        /// </summary>
        public TestbusConnectionView()
        {
            // The XAML content is built before the start position is set.
            InitializeComponent();
			// The test bus dialog opens centered on the screen, not over its owner.
			WindowStartupLocation = WindowStartupLocation.CenterScreen;
		}
    }
}
