using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection
{
    /// <summary>
    /// Read side wrapper that gives a stream without own timeouts a ReadTimeout: data is read from
    /// the inner stream in blocks of up to bufferSize bytes and handed out from that block; a read
    /// that gets nothing within ReadTimeout milliseconds throws TimeoutException. A read that timed
    /// out stays pending and its data is handed out by the next Read, so no byte is lost.
    /// </summary>
    public class TimeoutStream : Stream
    {
        private readonly Stream _inner;
        private readonly byte[] _buffer;
        private readonly object _lock = new object();
        private int _bufferOffset;
        private int _bufferCount;
        private Task<int> _pendingRead;

        public TimeoutStream(Stream inner, int bufferSize)
        {
            _inner = inner ?? throw new ArgumentNullException(nameof(inner));
            if (bufferSize <= 0)
                throw new ArgumentOutOfRangeException(nameof(bufferSize));
            _buffer = new byte[bufferSize];
        }

        public override bool CanTimeout => true;

        public override int ReadTimeout { get; set; } = Timeout.Infinite;

        public override int WriteTimeout { get; set; } = Timeout.Infinite;

        public override bool CanRead => _inner.CanRead;

        public override bool CanSeek => false;

        public override bool CanWrite => _inner.CanWrite;

        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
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
                if (_bufferCount == 0)
                {
                    _pendingRead ??= _inner.ReadAsync(_buffer, 0, _buffer.Length);

                    if (!_pendingRead.Wait(ReadTimeout))
                        throw new TimeoutException("No data received within " + ReadTimeout + " ms");

                    var read = _pendingRead.Result;
                    _pendingRead = null;
                    if (read <= 0)
                        return 0; // end of stream

                    _bufferOffset = 0;
                    _bufferCount = read;
                }

                var n = Math.Min(count, _bufferCount);
                Array.Copy(_buffer, _bufferOffset, buffer, offset, n);
                _bufferOffset += n;
                _bufferCount -= n;
                return n;
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _inner.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            _inner.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
