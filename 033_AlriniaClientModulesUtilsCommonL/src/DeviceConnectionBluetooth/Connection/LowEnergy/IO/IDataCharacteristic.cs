using System;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Connection.LowEnergy.IO
{
    /// <summary>
    /// One GATT characteristic as the LE streams use it: notifications come in through OnData,
    /// writes go out with or without acknowledgement.
    /// </summary>
    public interface IDataCharacteristic : IDisposable
    {
        event EventHandler<byte[]> OnData;

        Task SetNotifyAsync();

        Task StopNotifyAsync();

        Task WriteAsync(byte[] buffer);

        Task WriteWithAckAsync(byte[] buffer);
    }
}
