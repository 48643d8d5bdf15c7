using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration
{
    /// <summary>
    /// Interaction logic for DeviceDefinitionUserControl.xaml
    /// </summary>
    public partial class DeviceDefinitionUserControl : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceDefinitionUserControl()
        {
            InitializeComponent();
        }

        #region Event handling

        /// <summary>
        /// Event handler for the selection change of the tab control
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">selection changed event arguments</param>
        private void ReadIndicationsTab_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the inner tab index on the view model so that the selection can be kept or
            // restored from there.
            if (sender is TabControl tabControl)
            {
                // If the DataContext does not implement the interface, the selection is simply not
                // recorded.
                if (tabControl.DataContext is IThirdPartyDeviceIntegrationTabIndexViewModel viewModel)
                    viewModel.SelectedReadIndicationsTabIndex = tabControl.SelectedIndex;
            }
        }

        /// <summary>
        /// Event handler for the selection change of the tab control
        /// </summary>
        /// <param name="sender">tab control</param>
        /// <param name="e">selection changed event arguments</param>
        private void WriteCommandsTab_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same handling as the read side, but for the write commands tab index.
            if (sender is TabControl tabControl)
            {
                if (tabControl.DataContext is IThirdPartyDeviceIntegrationTabIndexViewModel viewModel)
                    viewModel.SelectedWriteCommandsTabIndex = tabControl.SelectedIndex;
            }
        }
        #endregion
    }
}
