/*
 * Adapts a classic Bluetooth StreamSocket to the shared DeviceConnection base. The socket's input
 * and output are handed to the base as .NET streams, with the output wrapped in
 * OutputStreamWrapperBluetoothClassic, and Close disposes the socket.
 */
using System.IO;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Windows.Networking.Sockets;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection
{
    internal class DeviceConnectionBluetoothUwpClassic : Common.Logic.Base.Connection.DeviceConnection
    {
        private readonly string _address;

        private StreamSocket StreamSocket { get; set; }

        /// <summary>
        /// Private, so instances come only from CreateDeviceConnection; the socket must be non-null
        /// because its streams are read before the body runs.
        /// </summary>
        private DeviceConnectionBluetoothUwpClassic(StreamSocket streamSocket, string address)
            : base(streamSocket.InputStream.AsStreamForRead(), new OutputStreamWrapperBluetoothClassic(streamSocket.OutputStream.AsStreamForWrite()), 1)
        {
            _address = address;
            this.StreamSocket = streamSocket;
        }

        public static Common.Logic.Base.Connection.DeviceConnection CreateDeviceConnection(StreamSocket streamSocket, string address)
        {
            return new DeviceConnectionBluetoothUwpClassic(streamSocket, address);
        }

        /// <summary>
        /// Clearing the property after disposing makes a second Close a no-op.
        /// </summary>
        public override void Close()
        {
            this.StreamSocket?.Dispose();
            this.StreamSocket = null;
        }

        /// <summary>
        /// Reports the address exactly as passed to CreateDeviceConnection.
        /// </summary>
        protected override DeviceConnectionInfo CreateDeviceConnectionInfo()
        {
            return new DeviceConnectionInfo(ConnectionType.Bluetooth, _address);
        }
    }
}
