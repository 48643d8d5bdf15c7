using System.Windows;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Views
{
    /// <summary>
    /// Interaction logic for ProfibusConnectionView.xaml
    /// </summary>
    public partial class ProfibusConnectionView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProfibusConnectionView"/> class.
        /// </summary>
        public ProfibusConnectionView()
        {
            // The XAML content is built before the start position is set.
            InitializeComponent();
			// The Profibus dialog opens centered on the screen, not over its owner.
			WindowStartupLocation = WindowStartupLocation.CenterScreen;
		}
    }
}
