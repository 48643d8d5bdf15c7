using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.Terminal
{
    /// <summary>
    /// Text terminal on a device connection: what the device sends is shown, what the user types is
    /// sent. "Firmware update" closes with a positive result, so the caller hands the still open
    /// connection on to the firmware update; Close closes with a negative one. The connection is
    /// neither opened nor closed here.
    /// </summary>
    public partial class TerminalWindow : BaseWindowCard
    {
        private readonly IDeviceConnection _deviceConnection;
        private readonly CancellationTokenSource _readCancellation = new CancellationTokenSource();

        /// <summary>
        /// The connection is required; null throws before the XAML is loaded.
        /// </summary>
        public TerminalWindow(IDeviceConnection deviceConnection)
        {
            _deviceConnection = deviceConnection ?? throw new ArgumentNullException(nameof(deviceConnection));
            InitializeComponent();

            Terminal.UserInputEvent += TerminalOnUserInput;
            Loaded += (sender, args) => _ = ReadAsync(_readCancellation.Token);
            // Reading stops with the window, before the caller uses or disposes the connection.
            Closed += (sender, args) => _readCancellation.Cancel();
        }

        private void TerminalOnUserInput(byte[] data)
        {
            _deviceConnection.OutputStream.Write(data, 0, data.Length);
            _deviceConnection.OutputStream.Flush();
        }

        /// <summary>
        /// Passes everything the device sends to the terminal until the window closes or the stream
        /// ends.
        /// </summary>
        private async Task ReadAsync(CancellationToken cancellationToken)
        {
            var buffer = new byte[256];
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    var count = await _deviceConnection.InputStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken);
                    if (count <= 0)
                    {
                        return;
                    }

                    var data = new byte[count];
                    Array.Copy(buffer, data, count);
                    Terminal.DataReceived(data);
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        private void FirmwareUpdateButtonOnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CloseButtonOnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
