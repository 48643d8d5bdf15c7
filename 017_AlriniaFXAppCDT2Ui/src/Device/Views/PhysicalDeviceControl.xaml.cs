/*
 * Connects the physical device view to its view model. After load, it starts the view model's
 * post-connection actions, and it forwards virtual switch selections from a combo box to the view
 * model. Both paths run only when the DataContext is a PhysicalDeviceViewModel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views
{
    /// <summary>
    /// Interaction logic for PhysicalDeviceControl.xaml
    /// </summary>
    public partial class PhysicalDeviceControl : UserControl
    {
        public PhysicalDeviceControl()
        {
            this.InitializeComponent();

            this.Loaded += this.PhysicalDeviceControl_Loaded;
        }

        private void PhysicalDeviceControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The action is queued at ContextIdle, which is below the input, render and background
            // priorities, so it runs after that pending work. The handler stays subscribed, so
            // each Loaded event queues it again.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(async () =>
            {
                if (this.DataContext is PhysicalDeviceViewModel vm)
                {
                    await vm.ExecuteActionsAfterConnection();
                }
            }), DispatcherPriority.ContextIdle);
        }

        private async void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                if (this.DataContext is PhysicalDeviceViewModel viewModel)
                {
                    if (comboBox.SelectedItem is ValueDisplayItem<VirtualSwitchPosition> selectedItem)
                    {
                        // The set is skipped when the chosen value already equals the view model's
                        // position. This way a selection change that only mirrors the current
                        // state does not issue another set call.
                        if (selectedItem.Value != viewModel.SelectedVirtualSwitchPosition)
                        {
                            await viewModel.SetVirtualSwitchPositionAsync(selectedItem.Value);
                        }
                    }
                }
            }
        }
    }
}
