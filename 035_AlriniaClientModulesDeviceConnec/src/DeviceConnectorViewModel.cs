/*
 * Opens a modal discovery dialog for Bluetooth or serial devices and returns the connections the
 * user made there, or connects straight to a known address without a dialog.
 * DiscoverAndConnectAsync picks a helper by connection type. Each helper builds a discovery
 * manager and a view model, then shows its window over the main view. If the dialog returns true,
 * the helper returns the view model's DeviceConnections; otherwise it throws
 * OperationCanceledException. During Bluetooth discovery, the dialog's connecting device is
 * relayed into the static IsConnectingObs through a subscription that is held in a static
 * CompositeDisposable until the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.View.Bluetooth;
using Alrinia.Client.Modules.DeviceConnection.FX.View.Serial;
using Alrinia.Client.Modules.DeviceConnection.FX.View.Serial.Infrared;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View
{
    public static class DeviceConnectorViewModel
    {
        /// <summary>
        /// Shared by all callers. It starts with null and then receives each device the Bluetooth
        /// dialog reports while connecting, forwarded by OnIsConnecting.
        /// </summary>
        public static BehaviorSubjectEx<Device> IsConnectingObs { get; } = 
            new BehaviorSubjectEx<Device>(null);

        /// <summary>
        /// Holds the IsConnecting subscription only while a Bluetooth dialog is open. Because the
        /// field is static, Clear is used so that the subscription is disposed but the container
        /// stays usable for the next call.
        /// </summary>
        private static CompositeDisposable _compositeDisposable = new ();

        /// <summary>
        /// Discovers and connects a device.
        /// </summary>
        public static async Task<List<IDeviceConnection>> DiscoverAndConnectAsync(
            ConnectionType connectionType, 
            CancellationToken ct, 
            bool showActionColumn = true, 
            bool allowMultiRowSelection = true)
        {
            try
            {
                switch (connectionType)
                {
                    case ConnectionType.Bluetooth:
                    case ConnectionType.BluetoothUwp:
                        return await DiscoverAndConnectBluetoothDeviceAsync(connectionType, ct, showActionColumn, allowMultiRowSelection);
                    case ConnectionType.Serial:
                    case ConnectionType.SerialInfrared:
                        return await DiscoverAndConnectSerialDeviceAsync(connectionType, ct);
                    default:
                        // Only the Bluetooth discovery and the two serial kinds have a dialog; any
                        // other type fails here.
                        throw new ArgumentOutOfRangeException(nameof(connectionType), connectionType, null);
                }
            }
            catch (OperationCanceledException)
            {
                // Reached when a helper signals a dismissed dialog, or when any awaited call
                // throws OperationCanceledException (TaskCanceledException included); the caller
                // gets an empty list instead of an exception.
                return new List<IDeviceConnection>();
            }
        }

        public static async Task<IDeviceConnection> ConnectSerialDeviceAsync(
            CancellationToken ct, 
            string preferredDeviceAddress, 
            string? preferredDeviceName = null, 
            int? baudRate = null)
        {
            // Uses the given baud rate, or the dialog's default when baudRate is null, with no
            // handshake, no parity, 8 data bits and one stop bit.
            var connectionAgent = new ConnectionAgentSerialPort(
                baudRate ?? SerialPortConnectionViewModel.DefaultBaudRate, 
                Handshake.None, 
                Parity.None, 
                8, 
                StopBits.One, 
                false);
            IDeviceConnection connection = await connectionAgent.ConnectAsync(preferredDeviceAddress, ct);
            // Overwrites the name with the caller's value, even when that value is null.
            connection.DeviceConnectionInfo.Name = preferredDeviceName;
            return connection;
        }
        
        public static async Task<IDeviceConnection> ConnectSerialInfraredDeviceAsync(CancellationToken ct, string preferredDeviceAddress, string? preferredDeviceName = null)
        {
            // Same framing as ConnectSerialDeviceAsync, but with a fixed 57600 baud and the last
            // constructor flag set to true.
            var connectionAgent = new ConnectionAgentSerialPort(
                57600,
                Handshake.None, 
                Parity.None, 
                8, 
                StopBits.One, 
                true);
            IDeviceConnection connection = await connectionAgent.ConnectAsync(preferredDeviceAddress, ct);
            connection.DeviceConnectionInfo.Name = preferredDeviceName;
            return connection;
        }
        
        public static async Task<IDeviceConnection?> ConnectBluetoothDeviceAsync(CancellationToken ct, string preferredDeviceAddress, bool isLowEnergy, string? preferredDeviceName = null)
        {
            IConnectionAgent connectionAgent;
            // Low energy devices go through the UWP LE agent and classic ones through the Ith
            // agent; each call creates a fresh agent.
            if(isLowEnergy) 
                connectionAgent = new ConnectionAgentBluetoothUwpLe();
            else
                connectionAgent = new ConnectionAgentBluetoothIth(null);
            
            IDeviceConnection? connection = await connectionAgent.ConnectAsync(preferredDeviceAddress, ct);
            
            // In case the request is denied by the user, the connection will be null
            if(connection != null) 
                connection.DeviceConnectionInfo.Name = preferredDeviceName;
            
            return connection;
        }

        private static async Task<List<IDeviceConnection>> DiscoverAndConnectSerialDeviceAsync(
            ConnectionType connectionType, 
            CancellationToken ct)
        {
            SerialPortConnectionViewModel vm;
            // The infrared view model is a SerialPortConnectionViewModel subclass, so both kinds
            // share the serial window and its result list.
            if (connectionType == ConnectionType.SerialInfrared)
            {
                vm = new InfraredSerialPortConnectionViewModel(new DiscoveryManager<DeviceSerialPort>(new DiscoveryAgentSerialPort()));
            }
            else
            {
                vm = new SerialPortConnectionViewModel(new DiscoveryManager<DeviceSerialPort>(new DiscoveryAgentSerialPort()),
                    showActionColumn: true);
            }
            
            // True means the user confirmed the dialog, and vm.DeviceConnections holds the
            // connections made inside it.
            if(await WindowHelper.ShowWindowModalAsync(MainViewModelBase.MainView, new SerialPortConnectionWindow(), vm))
                return vm.DeviceConnections;
            
            // A dismissed dialog is signalled by an exception, so that DiscoverAndConnectAsync can
            // turn it into an empty list.
            throw new OperationCanceledException();
        }

        private static async Task<List<IDeviceConnection>> DiscoverAndConnectBluetoothDeviceAsync(
            ConnectionType connectionType, CancellationToken ct, bool showActionColumn, bool allowMultiRowSelection)
        {
            // Classic Bluetooth is searched through the Ith agent, as 014 connects it; LE through the UWP agent.
            var discoveryManager = 
                new DiscoveryManager<Common.Logic.Bluetooth.Discovery.DeviceBluetooth>(connectionType == ConnectionType.Bluetooth ? new DiscoveryAgentBluetoothIth() : new DiscoveryAgentBluetoothUwp());

            // Before subscribing to the discoveries, we need to clear the list of known devices in order to populate as soon as the first device drops in
            await discoveryManager.ResetCacheAsync(ct);
            
            var vm = new BluetoothDiscoveryViewModel(discoveryManager, showActionColumn: showActionColumn, allowMultiRowSelection: allowMultiRowSelection);
            // Skips the first value the subject emits on subscription, so only later connecting
            // updates are relayed.
            vm.IsConnecting.GetSubject().Skip(1).Subscribe(OnIsConnecting).DisposeWith(_compositeDisposable);

            // Unlike the serial path, this dialog is shown through the non-awaited call, so the
            // method does not continue until the window closes.
            if (WindowHelper.ShowWindowModal(MainViewModelBase.MainView, new BluetoothDiscoveryWindow(), vm))
            {
                // Cleared on both outcomes so that a later discovery does not keep forwarding
                // updates from this dialog's view model.
                _compositeDisposable.Clear();
                return vm.DeviceConnections;
            }

            _compositeDisposable.Clear();
            throw new OperationCanceledException();
        }

        /// <summary>
        /// Passes a device from the dialog's view model on to the public IsConnectingObs, so
        /// observers outside the dialog see it.
        /// </summary>
        private static void OnIsConnecting(Device device)
        {
            IsConnectingObs.GetSubject().OnNext(device);
        }
    }
}
