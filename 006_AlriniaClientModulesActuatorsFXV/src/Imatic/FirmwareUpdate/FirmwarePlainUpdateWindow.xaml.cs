using System;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Firmware update over a plain device connection: the left and right wizard pages of the view
    /// model (the window's DataContext). "Terminal" closes with a positive result, so the caller
    /// hands the still open connection to the terminal; Close closes with a negative one.
    /// </summary>
    public partial class FirmwarePlainUpdateWindow : BaseWindowCard
    {
        private readonly IDeviceConnection _deviceConnection;
        private readonly FirmwarePlainUpdateWindowViewModel _viewModel;

        /// <summary>
        /// Both arguments are required; null throws before the XAML is loaded.
        /// </summary>
        public FirmwarePlainUpdateWindow(IDeviceConnection deviceConnection, FirmwarePlainUpdateWindowViewModel viewModel)
        {
            _deviceConnection = deviceConnection ?? throw new ArgumentNullException(nameof(deviceConnection));
            _viewModel = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
            InitializeComponent();
        }
    }
}
