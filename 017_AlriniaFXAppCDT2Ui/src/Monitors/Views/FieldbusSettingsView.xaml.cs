using Alrinia.FX.App.Common.Ui.Window.Base;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Views
{
    /// <summary>
    /// Interaction logic for FieldbusSettingsView.xaml
    /// </summary>
    public partial class FieldbusSettingsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldbusSettingsView"/> class.
        /// </summary>
        public FieldbusSettingsView(UserControl uc)
        {
            // The content must be created before the host panel can be filled.
            InitializeComponent();

			// Clearing first keeps only the passed control in the host panel.
			TabUserControl.Children.Clear();
			TabUserControl.Children.Add(uc);
		}
        
    }
}
