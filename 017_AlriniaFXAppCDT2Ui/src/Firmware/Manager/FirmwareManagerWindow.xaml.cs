/*
 * Code-behind for the firmware manager window, plus a selector that picks the list template for a
 * version entry by its runtime type.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Firmware.Download;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Manager
{
    /// <summary>
    /// Interaction logic for FirmwareManagerWindow.xaml
    /// </summary>
    public partial class FirmwareManagerWindow : CDT2WindowBase
    {
        private const string DeviceSelectionName = "CheckBoxSelectDevice";

        public FirmwareManagerWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps a device's selection equal to whether its checkbox is enabled; sender must be a
        /// CheckBox bound to a PhysicalDeviceViewModel, or the casts throw.
        /// </summary>
        private void CheckBoxSelectDevice_OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var checkBox = (CheckBox) sender;

            ((PhysicalDeviceViewModel) checkBox.DataContext).IsSelected = checkBox.IsEnabled;
        }
    }

    public class VersionItemDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate VersionLocalTemplate { get; set; }
        public DataTemplate VersionFromServerTemplate { get; set; }

        /// <summary>
        /// Server entries get VersionFromServerTemplate and local entries VersionLocalTemplate; any
        /// other item returns null.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is VersionInfoItemFromServer)
            {
                return VersionFromServerTemplate;
            }

            if (item is VersionInfoItemLocal)
            {
                return VersionLocalTemplate;
            }

            return null;
        }
    }
}
