/*
 * A device connection that collects its outgoing bytes in an OutputStreamQueue instead of writing
 * them to a transport. FieldbusManagerBase drains the queue with HasRequests and TryGetNextRequest
 * and sends each request itself. Input goes to a synchronized in-memory StreamBuffer, and the
 * event passed in is handed to the queue for the manager to wait on.
 */
using System.IO;
using System.Threading;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus
{
    public class FieldbusConnection : DeviceConnection.Common.Logic.Base.Connection.DeviceConnection
    {
        private readonly ConnectionType _connectionType;
        private readonly string _address;
        private readonly OutputStreamQueue _queue;

        public FieldbusConnection(ManualResetEventSlim addedToQueueEvent, ConnectionType connectionType, string address) 
            : base(Stream.Synchronized(new StreamBuffer()),
                   new OutputStreamQueue(addedToQueueEvent),
                   1024)
        {
            _connectionType = connectionType;
            _address = address;
            // The output stream given to the base constructor is cast back to the queue so that
            // requests can be dequeued; the cast throws if the base exposes any other stream type.
            _queue = (OutputStreamQueue) OutputStream;
        }

        protected override DeviceConnectionInfo CreateDeviceConnectionInfo()
        {
            return new DeviceConnectionInfo(_connectionType, _address, null, null);
        }

        /// <summary>
        /// Close does nothing, so a closed connection stays in the manager's dictionary and its
        /// queue can still be drained.
        /// </summary>
        public override void Close()
        {
        }

        public bool HasRequests => !_queue.IsEmpty;

        public bool TryGetNextRequest(out byte[] request)
        {
            return _queue.TryDequeue(out request);
        }
    }
}
