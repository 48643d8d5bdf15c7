namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement
{
    /// <summary>
    /// Unit in which a <see cref="IDataTransferRateInfo"/> reports its rates.
    /// </summary>
    public enum DataTransferUnit
    {
        /// <summary>Bytes per second.</summary>
        BytesPerSecond = 0,
        /// <summary>Kilobytes (1024 bytes) per second.</summary>
        KBytes = 1,
    }
}
