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

        /// <summary>The rates of <see cref="ReadWriteBytesPerSecond"/> as display texts with unit.</summary>
        IObservable<Tuple<string, string>> ReadWriteBytesPerSecondText { get; }

        /// <summary>Highest (read rate, write rate) measured so far, published every interval.</summary>
        IObservable<Tuple<double, double>> ReadWriteBytesPerSecondMax { get; }

        /// <summary>Unit text of the rates, e.g. "KB/s".</summary>
        string GetDataUnitText();

        /// <summary>A rate in <see cref="DataTransferUnit"/> per second as display text with unit.</summary>
        string ConvertToTextValue(double value);

        void AddNumberOfReadBytes(int count);

        void AddNumberOfWrittenBytes(int count);
    }
}
