using System;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement
{
    /// <summary>
    /// Measures the data rate of a connection: the connection adds the bytes it reads and writes,
    /// and every measurement interval the rates (read, write) are published.
    /// </summary>
    public interface IDataTransferRateInfo
    {
        /// <summary>Length of one measurement interval in seconds.</summary>
        uint MeasurementTimeIntervalInSeconds { get; set; }

        /// <summary>Unit of the published rates.</summary>
        DataTransferUnit DataTransferUnit { get; set; }

        /// <summary>(read rate, write rate) per interval, in <see cref="DataTransferUnit"/> per second.</summary>
        IObservable<Tuple<double, double>> ReadWriteBytesPerSecond { get; }

        void AddNumberOfReadBytes(int count);

        void AddNumberOfWrittenBytes(int count);
    }
}
