using System;
using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection
{
    /// <summary>
    /// Base of every device connection: holds the input and output streams of an opened
    /// transport and its connected state. Subclasses name the connection and release the
    /// transport in Close.
    /// </summary>
    public abstract class DeviceConnection : IDeviceConnection
    {
        private DeviceConnectionInfo _deviceConnectionInfo;
        private bool _isDisposed;

        /// <summary>
        /// The connection is created on an opened transport, so it starts as connected.
        /// </summary>
        protected BehaviorSubjectEx<bool> IsConnectedController { get; } = new BehaviorSubjectEx<bool>(true);

        /// <param name="inputStream">Stream of bytes coming from the device.</param>
        /// <param name="outputStream">Stream of bytes sent to the device.</param>
        /// <param name="bufferSize">Size of the chunks the transport delivers at most per read.</param>
        protected DeviceConnection(Stream inputStream, Stream outputStream, int bufferSize)
        {
            InputStream = inputStream ?? throw new ArgumentNullException(nameof(inputStream));
            OutputStream = outputStream ?? throw new ArgumentNullException(nameof(outputStream));
            BufferSize = bufferSize;
        }

        public Stream InputStream { get; }

        public Stream OutputStream { get; }

        public int BufferSize { get; }

        /// <summary>
        /// Built once on first use by the subclass.
        /// </summary>
        public DeviceConnectionInfo DeviceConnectionInfo => _deviceConnectionInfo ??= CreateDeviceConnectionInfo();

        public IObservable<bool> IsConnectedStream => IsConnectedController.GetSubject();

        public bool IsConnected => IsConnectedController.GetSubject().Value;

        protected abstract DeviceConnectionInfo CreateDeviceConnectionInfo();

        /// <summary>
        /// Closes both streams and reports the connection as disconnected.
        /// </summary>
        public virtual void Close()
        {
            InputStream.Dispose();
            OutputStream.Dispose();
            IsConnectedController.GetSubject().OnNext(false);
        }

        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;
            Close();
        }
    }
}
