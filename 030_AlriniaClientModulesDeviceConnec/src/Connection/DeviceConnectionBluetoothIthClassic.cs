/*
 * Represents an open Bluetooth classic connection built over a BluetoothClient's network stream.
 * Reads go through a TimeoutStream and writes use the raw stream. Close unpairs the device,
 * releases the client and reports disconnection.
 */
namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Connection
{
    using InTheHand.Net;
    using InTheHand.Net.Bluetooth;
    using InTheHand.Net.Sockets;
    using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
    using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;

    public class DeviceConnectionBluetoothIthClassic : DeviceConnection
    {
        private BluetoothClient _btClient;
        private readonly string _address;
        private readonly object _lockObject = new object();

        /// <summary>
        /// Both base streams come from the same client, so disposing the client in Close ends both.
        /// </summary>
        public DeviceConnectionBluetoothIthClassic(BluetoothClient btClient, string address) : base(new TimeoutStream(btClient.GetStream(), 1024), btClient.GetStream(), 1024)
        {
            _btClient = btClient;
            _address = address;
        }

        /// <summary>
        /// The check before the lock skips locking when already closed. The check inside it stops
        /// two concurrent callers from both disposing.
        /// </summary>
        public override void Close()
        {
            if (_btClient == null)
            {
                return;
            }

            lock (_lockObject)
            {
                if (_btClient == null)
                {
                    return; // Cannot dispose 2 times.
                }

                BluetoothSecurity.RemoveDevice(BluetoothAddress.Parse(_address));
                _btClient.Dispose();
                _btClient = null;
                // Publishes false to observers of the connection state, when a controller exists.
                IsConnectedController?.GetSubject(nameof(Close)).OnNext(false);
            }
        }

        protected override DeviceConnectionInfo CreateDeviceConnectionInfo()
        {
            return new DeviceConnectionInfo(ConnectionType.Bluetooth, _address, null, null);
        }
    }
}
