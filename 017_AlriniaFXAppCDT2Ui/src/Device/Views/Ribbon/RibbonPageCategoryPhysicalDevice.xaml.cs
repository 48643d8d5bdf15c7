/*
 * Ribbon category for a physical device whose user-level combo box asks the device authorization
 * service to switch user level whenever the selection changes. The handler reads the device layout
 * view model from DataContext, not from the PhysicalDeviceViewModel dependency property. If the
 * service refuses the change, the combo box is put back to its previous item without raising
 * another request.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using DevExpress.Xpf.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views.Ribbon
{
    /// <summary>
    /// Interaction logic for RibbonPageCategoryPhysicalDevice.xaml
    /// </summary>
    public partial class RibbonPageCategoryPhysicalDevice : RibbonPageCategory
    {
        /// <summary>
        /// Backing store for PhysicalDeviceViewModel, with a null default; the wrapper below casts
        /// the stored value to PhysicalDeviceViewModel.
        /// </summary>
        public static readonly DependencyProperty PhysicalDeviceViewModelProperty =
            DependencyProperty.Register("PhysicalDeviceViewModel", typeof(object), typeof(RibbonPageCategoryPhysicalDevice), new PropertyMetadata(null));

        public PhysicalDeviceViewModel PhysicalDeviceViewModel
        {
            get => (PhysicalDeviceViewModel)GetValue(PhysicalDeviceViewModelProperty);
            set => SetValue(PhysicalDeviceViewModelProperty, value);
        }

        public RibbonPageCategoryPhysicalDevice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs as async void, so exceptions thrown here, including the two checks below, surface
        /// on the dispatcher instead of to a caller.
        /// </summary>
        private async void PhysicalDeviceUserLevelCB_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var deviceLayoutViewModel = (DataContext as DeviceLayoutViewModel);
            if (deviceLayoutViewModel == null)
            {
                throw new System.ArgumentNullException(nameof(DeviceLayoutViewModel));
            }

            var comboBox = sender as ComboBox;
            if (comboBox == null)
            {
                throw new System.InvalidOperationException($"Type of {typeof(ComboBox)} expected");
            }

            // With no service, or while level changes are blocked, the new selection stays shown
            // and no request is sent.
            if (deviceLayoutViewModel.PhysicalDeviceViewModel?.DeviceAuthorizationService == null)
            {
                return;
            }

            if (deviceLayoutViewModel.PhysicalDeviceViewModel.DeviceAuthorizationService.BlockLevelChangeRequest)
            {
                return;
            }

            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as DeviceUserLevel;

                // An added item that is not a DeviceUserLevel requests UserLevelType.Undefined;
                // the second argument is always an empty string.
                var changed = await deviceLayoutViewModel.PhysicalDeviceViewModel.DeviceAuthorizationService.RequestUserLevelChange(item?.UserLevel ?? global::Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Undefined, string.Empty);
                if (!changed)
                {
                    if (e.RemovedItems?.Count > 0)
                    {
                        // Detaching first keeps restoring the removed item from re-entering this
                        // handler and sending a second change request; the handler is attached
                        // again afterwards.
                        comboBox.SelectionChanged -= PhysicalDeviceUserLevelCB_OnSelectionChanged;
                        comboBox.SelectedItem = e.RemovedItems[0];
                        comboBox.SelectionChanged += PhysicalDeviceUserLevelCB_OnSelectionChanged;
                    }
                }
            }
        }
    }
}
