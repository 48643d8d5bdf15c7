using System.IO;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection
{
    /// <inheritdoc />
    /// <summary>
    ///     Works as a wrapper to fix issues with writes and flushed uwp streams
    /// </summary>
    public class OutputStreamWrapperBluetoothClassic : Stream
    {
        /// <summary>
        /// Every member delegates to this stream, so it must not be null, and its capabilities are
        /// reported as they are.
        /// </summary>
        private readonly Stream _stream;

        /// <inheritdoc />
        public OutputStreamWrapperBluetoothClassic(Stream stream)
        {
            _stream = stream;
        }

        /// <inheritdoc />
        public override bool CanRead => _stream.CanRead;

        /// <inheritdoc />
        public override bool CanSeek => _stream.CanSeek;

        /// <inheritdoc />
        public override bool CanWrite => _stream.CanWrite;

        /// <inheritdoc />
        public override long Length => _stream.Length;

        /// <inheritdoc />
        public override long Position
        {
            get => _stream.Position;
            set => _stream.Position = value;
        }

        /// <inheritdoc />
        public override void Flush()
        {
            // Flush has no effect of its own beyond the inner stream's flush.
            _stream.Flush();
        }

        /// <inheritdoc />
        public override long Seek(long offset, SeekOrigin origin)
        {
            return _stream.Seek(offset, origin);
        }

        /// <inheritdoc />
        public override void SetLength(long value)
        {
            _stream.SetLength(value);
        }

        /// <inheritdoc />
        public override int Read(byte[] buffer, int offset, int count)
        {
            return _stream.Read(buffer, offset, count);
        }

        /// <inheritdoc />
        /// <summary>
        ///     WP8.1 couldn't send a package with 64 bytes.
        /// </summary>
        /// <param name="buffer">the data</param>
        /// <param name="offset">the offset</param>
        /// <param name="count">the length</param>
        public override void Write(byte[] buffer, int offset, int count)
        {
            // Every write is flushed straight away, so data is pushed out per call and is not held
            // back in the inner stream's buffer; callers pay one flush per Write, even for small
            // chunks.
            _stream.Write(buffer, offset, count);
            _stream.Flush();
        }
    }
}
