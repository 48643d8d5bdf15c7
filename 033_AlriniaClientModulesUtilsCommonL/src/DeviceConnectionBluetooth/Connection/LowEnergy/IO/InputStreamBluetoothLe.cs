using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Connection.LowEnergy.IO
{
    /// <summary>
    /// Read-only stream of the notifications of a BLE characteristic: received bytes are queued in
    /// arrival order; Read waits until bytes are there, up to ReadTimeout milliseconds
    /// (TimeoutException), and returns 0 once the stream is disposed.
    /// </summary>
    public class InputStreamBluetoothLe : Stream
    {
        private readonly IDataCharacteristic _characteristic;
        private readonly Queue<byte> _received = new Queue<byte>();
        private readonly object _lock = new object();
        private bool _disposed;

        private InputStreamBluetoothLe(IDataCharacteristic characteristic)
        {
            _characteristic = characteristic ?? throw new ArgumentNullException(nameof(characteristic));
            _characteristic.OnData += OnData;
        }

        /// <summary>
        /// Subscribes to the characteristic and switches its notifications on.
        /// </summary>
        public static Stream CreateBleInputStream(IDataCharacteristic readCharacteristic)
        {
            var stream = new InputStreamBluetoothLe(readCharacteristic);
            Task.Run(readCharacteristic.SetNotifyAsync).GetAwaiter().GetResult();
            return stream;
        }

        public override bool CanTimeout => true;

        public override int ReadTimeout { get; set; } = Timeout.Infinite;

        public override bool CanRead => true;

        public override bool CanSeek => false;

        public override bool CanWrite => false;

        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        private void OnData(object sender, byte[] data)
        {
            if (data == null || data.Length == 0)
                return;

            lock (_lock)
            {
                foreach (var b in data)
                    _received.Enqueue(b);
                Monitor.PulseAll(_lock);
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
                throw new ArgumentNullException(nameof(buffer));
            if (offset < 0 || count < 0 || offset + count > buffer.Length)
                throw new ArgumentOutOfRangeException(nameof(count));
            if (count == 0)
                return 0;

            lock (_lock)
            {
                var deadline = ReadTimeout == Timeout.Infinite ? (DateTime?)null : DateTime.UtcNow.AddMilliseconds(ReadTimeout);
                while (_received.Count == 0 && !_disposed)
                {
                    if (deadline == null)
                    {
                        Monitor.Wait(_lock);
                        continue;
                    }

                    var left = deadline.Value - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(_lock, left))
                    {
                        if (_received.Count == 0 && !_disposed)
                            throw new TimeoutException("No data received within " + ReadTimeout + " ms");
                    }
                }

                var n = 0;
                while (n < count && _received.Count > 0)
                    buffer[offset + n++] = _received.Dequeue();
                return n;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _characteristic.OnData -= OnData;
                lock (_lock)
                {
                    _disposed = true;
                    Monitor.PulseAll(_lock);
                }
            }

            base.Dispose(disposing);
        }

        public override void Flush()
        {
        }

        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
