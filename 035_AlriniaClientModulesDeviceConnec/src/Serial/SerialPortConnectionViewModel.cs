/*
 * Drives the serial port selection dialog: discovery turns each found port into a
 * SerialPortViewModel with its own connection agent, and ConnectAsync runs when the user confirms.
 * ConnectAsync stops discovery, settles every listed port to match its selection, records each new
 * connection in the recent-connections service, and stores the list on DeviceConnections for the
 * code that opened the dialog. The static DefaultBaudRate seeds each new port's agent, and the
 * infrared subclass overwrites it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using ReactiveUI;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.Serial
{
    public class SerialPortConnectionViewModel : DiscoveryViewModelBase<SerialPortViewModel, DeviceSerialPort>
    {
        /// <summary>
        /// Static and shared by every instance and subclass; Transform reads it when each
        /// discovered port is wrapped.
        /// </summary>
        public static int DefaultBaudRate { get; set; }
        
        private bool _showActionColumn;
        public bool ShowActionColumn
        {
            get => _showActionColumn;
            set
            {
                // Raises change notification only when the value actually changes.
                if (_showActionColumn == value) return;
                _showActionColumn = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Defaults to true; the infrared subclass sets it to false.
        /// </summary>
        public bool VariableBaudRate { get; set; } = true;

        public SerialPortConnectionViewModel(
            DiscoveryManager<DeviceSerialPort> discoveryManager, 
            List<string>? filter = null, 
            bool showActionColumn = true) 
            : base(discoveryManager, filter)
        {
            ShowActionColumn = showActionColumn;
        }

        /// <summary>
        /// Order matters: discovery stops first so the device list does not change while it is
        /// copied, and the first loop cancels unselected in-progress attempts before the second
        /// loop awaits any selected one.
        /// </summary>
        internal override async Task<List<IDeviceConnection>> ConnectAsync()
        {
            // Stop discovery
            DiscoveryManager.StopDiscovery();
            
            // Check all devices and cancel connection attempts if not selected 
            var allDevices = Devices.ToList();
            // Selected ports that fail or end up with no connection are left out, so the list can
            // be empty or shorter than the selection.
            var deviceConnections = new List<IDeviceConnection>();
            // The second loop repeats this check for unselected ports and also disconnects those
            // already connected.
            foreach (SerialPortViewModel device in allDevices)
            {
                // If the device is not selected, but is connecting, cancel the connection attempt
                if (!device.IsSelected && device.IsConnecting)
                    device.CancelConnect();
            }

            // Connect to selected devices
            foreach (var device in allDevices)
            {
                // If the device is selected, connect to it
                if (device.IsSelected)
                {
                    // Check if the device is already connected
                    if (device.IsConnected)
                    {
                    }
                    // If the device is connecting, wait for it to finish
                    else if (device.IsConnecting)
                        await device.WhenAnyValue(x => x.IsConnecting).Where(x => !x).FirstAsync();
                    else
                    {
                        // Connect to the device
                        try
                        {
                            // Inform the device list GUI about the connection attempt
                            IsConnecting.GetSubject().OnNext(device.Device);
                            // A failure is shown to the user and the loop moves on, so one bad
                            // port does not stop the others.
                            await device.ConnectAsync();
                        }
                        catch (Exception ex)
                        {
                            CopyableMessageBox.Show(View, ex);
                        }
                    }
                        
                    // Reached for already connected ports, finished waits and fresh attempts
                    // alike; only a non-null connection is kept.
                    if(device.DeviceConnection != null)
                    {
                        // Set on every connection that is handed out in the returned list.
                        device.DisposeDeviceConnection = false;
                        
                        // Add to recent connections
                        if(device.DeviceConnection.OutputStream is Logic.Serial.Connection.Infrared.StreamSerialPortInfrared)
                            RecentConnections.RecentConnectionService.Instance.AddSerialInfraredConnectionToRecentConnections(device.Device.Address, device.Device.Name);
                        else
                            RecentConnections.RecentConnectionService.Instance.AddSerialConnectionToRecentConnections(device.Device.Address, device.Device.Name, device.SelectedBaudRate);
                        
                        // Infrared entries are recorded without a baud rate, whereas plain serial
                        // entries keep the rate chosen in the row.
                        deviceConnections.Add(device.DeviceConnection);
                    }
                }
                else
                {
                    // else if the device is connecting, cancel the connection attempt
                    if (device.IsConnecting)
                        device.CancelConnect();
                    // else if the device is connected, disconnect
                    else if (device.IsConnected) 
                        device.Disconnect();
                }
            }
            
            // Stored so the code that opened the dialog can read the result after the window
            // closes.
            DeviceConnections = deviceConnections;
            return deviceConnections;
        }
        
        protected override SerialPortViewModel Transform(DeviceSerialPort baseDevice)
        {
            // Each port gets its own agent, so a baud rate changed in one row does not affect the
            // others.
            return new SerialPortViewModel(baseDevice, new ConnectionAgentSerialPort(DefaultBaudRate));
        }
    }
}
