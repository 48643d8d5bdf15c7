// Stand-in for 32feet.NET (InTheHand.Net.Sockets): RFCOMM client; creating one needs a local Bluetooth radio.
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace InTheHand.Net.Sockets
{
    /// <summary>
    /// This machine has no Bluetooth radio, so creating a client fails as 32feet does without a
    /// supported stack; the members behave as on a client that never connected.
    /// </summary>
    public class BluetoothClient : IDisposable
    {
        private NetworkStream _stream;

        public BluetoothClient()
        {
            throw new PlatformNotSupportedException("No supported Bluetooth protocol stack found.");
        }

        public bool Connected => _stream != null;

        public Task<bool> ConnectAsync(BluetoothEndPoint remoteEP, CancellationToken cancellationToken)
        {
            if (remoteEP == null)
                throw new ArgumentNullException(nameof(remoteEP));
            cancellationToken.ThrowIfCancellationRequested();
            throw new SocketException((int)SocketError.NetworkDown);
        }

        public NetworkStream GetStream()
        {
            if (_stream == null)
                throw new InvalidOperationException("The client is not connected.");
            return _stream;
        }

        public void Dispose()
        {
            _stream?.Dispose();
            _stream = null;
        }
    }
}
