using System;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Firmware update of a connected actuator: shows the wizard page of the view model (the
    /// window's DataContext) with its Back, Start, Cancel and Close buttons.
    /// </summary>
    public partial class FirmwareUpdateWindow : BaseWindowCard
    {
        private readonly FirmwareUpdateViewModel _viewModel;

        /// <summary>
        /// The view model is required; null throws before the XAML is loaded.
        /// </summary>
        public FirmwareUpdateWindow(FirmwareUpdateViewModel viewModel)
        {
            _viewModel = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
            InitializeComponent();
        }
    }
}
