namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Connection.LowEnergy.IO
{
    public enum DeviceWriterMode
    {
        /// <summary>Chunks are written without waiting for the device's acknowledgement.</summary>
        WriteWithoutResponse,

        /// <summary>Each chunk waits for the device's acknowledgement.</summary>
        WriteWithResponse
    }
}
