using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Connection.LowEnergy.IO
{
    /// <summary>
    /// Write-only stream to a BLE device: every write is cut into chunks of at most the MTU
    /// payload size, sent in order through the DataWriter.
    /// </summary>
    public class OutputStreamBluetoothLe : Stream
    {
        private readonly ushort _mtuSize;
        private readonly SemaphoreSlim _writeLock = new SemaphoreSlim(1, 1);

        private OutputStreamBluetoothLe(BleDataWriter dataWriter, ushort mtuSize)
        {
            if (mtuSize == 0)
                throw new ArgumentOutOfRangeException(nameof(mtuSize));

            DataWriter = dataWriter;
            _mtuSize = mtuSize;
        }

        /// <summary>
        /// writeCharacteristic may be null; then every chunk is sent with acknowledgement.
        /// </summary>
        public static Stream CreateBleOutputStream(IDataCharacteristic writeCharacteristic, IDataCharacteristic writeWithAckCharacteristic, ushort mtuSize)
        {
            return new OutputStreamBluetoothLe(new BleDataWriter(writeCharacteristic, writeWithAckCharacteristic), mtuSize);
        }

        public BleDataWriter DataWriter { get; }

        /// <summary>
        /// Largest payload of one write.
        /// </summary>
        public int MtuSize() => _mtuSize;

        public override bool CanRead => false;

        public override bool CanSeek => false;

        public override bool CanWrite => true;

        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            WriteAsync(buffer, offset, count, CancellationToken.None).GetAwaiter().GetResult();
        }

        public override async Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            if (buffer == null)
                throw new ArgumentNullException(nameof(buffer));
            if (offset < 0 || count < 0 || offset + count > buffer.Length)
                throw new ArgumentOutOfRangeException(nameof(count));

            await _writeLock.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                var position = offset;
                var end = offset + count;
                while (position < end)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    var size = Math.Min(_mtuSize, end - position);
                    var chunk = new byte[size];
                    Array.Copy(buffer, position, chunk, 0, size);
                    await DataWriter.WriteChunkAsync(chunk).ConfigureAwait(false);
                    position += size;
                }
            }
            finally
            {
                _writeLock.Release();
            }
        }

        public override void Flush()
        {
            // Every chunk is sent as soon as it is written.
        }

        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
