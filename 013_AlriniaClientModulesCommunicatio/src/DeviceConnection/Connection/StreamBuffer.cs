using System;
using System.Collections.Generic;
using System.IO;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection
{
    /// <summary>
    /// First-in first-out byte pipe: Write appends, Read takes the oldest bytes. Read does not
    /// block (it is used behind Stream.Synchronized, where a blocking read would lock out the
    /// writer); with nothing buffered it returns 0.
    /// </summary>
    public class StreamBuffer : Stream
    {
        private readonly Queue<byte> _bytes = new Queue<byte>();
        private readonly object _sync = new object();

        public override bool CanRead => true;

        public override bool CanSeek => false;

        public override bool CanWrite => true;

        public override long Length
        {
            get
            {
                lock (_sync)
                {
                    return _bytes.Count;
                }
            }
        }

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override void Flush()
        {
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (_sync)
            {
                var read = Math.Min(count, _bytes.Count);
                for (var i = 0; i < read; i++)
                {
                    buffer[offset + i] = _bytes.Dequeue();
                }

                return read;
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            lock (_sync)
            {
                for (var i = 0; i < count; i++)
                {
                    _bytes.Enqueue(buffer[offset + i]);
                }
            }
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
