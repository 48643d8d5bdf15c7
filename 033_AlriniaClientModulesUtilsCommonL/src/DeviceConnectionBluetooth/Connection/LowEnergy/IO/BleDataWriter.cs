using System;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Connection.LowEnergy.IO
{
    /// <summary>
    /// Sends chunks to the device through the plain write characteristic or the one with
    /// acknowledgement, as the mode says. Without a plain characteristic every chunk is sent with
    /// acknowledgement.
    /// </summary>
    public class BleDataWriter
    {
        private readonly IDataCharacteristic _writeCharacteristic;
        private readonly IDataCharacteristic _writeWithAckCharacteristic;

        public BleDataWriter(IDataCharacteristic writeCharacteristic, IDataCharacteristic writeWithAckCharacteristic)
        {
            if (writeCharacteristic == null && writeWithAckCharacteristic == null)
                throw new ArgumentNullException(nameof(writeWithAckCharacteristic), "At least one write characteristic is needed");

            _writeCharacteristic = writeCharacteristic;
            _writeWithAckCharacteristic = writeWithAckCharacteristic;
        }

        public DeviceWriterMode Mode { get; private set; } = DeviceWriterMode.WriteWithoutResponse;

        public void SetMode(DeviceWriterMode mode)
        {
            Mode = mode;
        }

        public Task WriteChunkAsync(byte[] chunk)
        {
            if (_writeCharacteristic != null && (Mode == DeviceWriterMode.WriteWithoutResponse || _writeWithAckCharacteristic == null))
                return _writeCharacteristic.WriteAsync(chunk);

            return _writeWithAckCharacteristic.WriteWithAckAsync(chunk);
        }
    }
}
