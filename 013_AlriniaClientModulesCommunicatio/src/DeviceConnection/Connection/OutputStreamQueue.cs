using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection
{
    /// <summary>
    /// Write-only stream that keeps every write as one queued message instead of sending it; the
    /// owner takes the messages with TryDequeue. Each write sets the given event so a waiting
    /// sender wakes.
    /// </summary>
    public class OutputStreamQueue : Stream
    {
        private readonly ConcurrentQueue<byte[]> _queue = new ConcurrentQueue<byte[]>();
        private readonly ManualResetEventSlim _addedToQueueEvent;

        public OutputStreamQueue(ManualResetEventSlim addedToQueueEvent)
        {
            _addedToQueueEvent = addedToQueueEvent ?? throw new ArgumentNullException(nameof(addedToQueueEvent));
        }

        public bool IsEmpty => _queue.IsEmpty;

        public bool TryDequeue(out byte[] message) => _queue.TryDequeue(out message);

        public override bool CanRead => false;

        public override bool CanSeek => false;

        public override bool CanWrite => true;

        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override void Flush()
        {
        }

        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        public override void Write(byte[] buffer, int offset, int count)
        {
            var message = new byte[count];
            Array.Copy(buffer, offset, message, 0, count);
            _queue.Enqueue(message);
            _addedToQueueEvent.Set();
        }
    }
}
