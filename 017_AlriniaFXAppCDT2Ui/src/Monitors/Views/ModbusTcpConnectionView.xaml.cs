using Alrinia.FX.App.Common.Ui.Window.Base;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Views
{
    /// <summary>
    /// Interaction logic for ModbusTcpConnectionView.xaml
    /// </summary>
    public partial class ModbusTcpConnectionView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModbusTcpConnectionView"/> class.
        /// </summary>
        public ModbusTcpConnectionView()
        {
            // The XAML content is built before the start position is set.
            InitializeComponent();
            // The TCP connection dialog opens centered on the screen, not over its owner.
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
    }
}
