using System;
using System.Reactive.Linq;
using System.Threading;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement
{
    /// <summary>
    /// Counts the bytes read and written and, at the end of each measurement interval, publishes
    /// the rates of that interval.
    /// </summary>
    public class DataTransferRateInfo : IDataTransferRateInfo
    {
        private long _readBytes;
        private long _writtenBytes;
        private uint _measurementTimeIntervalInSeconds;
        private readonly IObservable<Tuple<double, double>> _readWriteBytesPerSecond;

        private DataTransferRateInfo(uint measurementTimeIntervalInSeconds, DataTransferUnit unit)
        {
            _measurementTimeIntervalInSeconds = Math.Max(1u, measurementTimeIntervalInSeconds);
            DataTransferUnit = unit;
            // The interval is read again after each tick, so a changed interval takes effect with
            // the next measurement.
            _readWriteBytesPerSecond = Observable
                .Defer(() => Observable.Timer(TimeSpan.FromSeconds(_measurementTimeIntervalInSeconds)))
                .Repeat()
                .Select(_ => TakeRates())
                .Publish()
                .RefCount();
        }

        /// <summary>
        /// Creates a measurement with the given interval (seconds) and unit.
        /// </summary>
        public static DataTransferRateInfo Create(uint measurementTimeIntervalInSeconds, DataTransferUnit unit)
        {
            return new DataTransferRateInfo(measurementTimeIntervalInSeconds, unit);
        }

        public uint MeasurementTimeIntervalInSeconds
        {
            get => _measurementTimeIntervalInSeconds;
            set => _measurementTimeIntervalInSeconds = Math.Max(1u, value);
        }

        public DataTransferUnit DataTransferUnit { get; set; }

        public IObservable<Tuple<double, double>> ReadWriteBytesPerSecond => _readWriteBytesPerSecond;

        public IObservable<Tuple<string, string>> ReadWriteBytesPerSecondText =>
            _readWriteBytesPerSecond.Select(x => Tuple.Create(ConvertToTextValue(x.Item1), ConvertToTextValue(x.Item2)));

        /// <summary>
        /// Each subscriber gets the running maxima of the rates measured after it subscribed.
        /// </summary>
        public IObservable<Tuple<double, double>> ReadWriteBytesPerSecondMax =>
            _readWriteBytesPerSecond.Scan((max, x) => Tuple.Create(Math.Max(max.Item1, x.Item1), Math.Max(max.Item2, x.Item2)));

        public string GetDataUnitText()
        {
            return DataTransferUnit == DataTransferUnit.KBytes ? "KB/s" : "B/s";
        }

        public string ConvertToTextValue(double value)
        {
            return $"{value:0.##} {GetDataUnitText()}";
        }

        public void AddNumberOfReadBytes(int count)
        {
            Interlocked.Add(ref _readBytes, count);
        }

        public void AddNumberOfWrittenBytes(int count)
        {
            Interlocked.Add(ref _writtenBytes, count);
        }

        /// <summary>
        /// Takes the bytes counted since the last call and turns them into rates.
        /// </summary>
        internal Tuple<double, double> TakeRates()
        {
            long read = Interlocked.Exchange(ref _readBytes, 0);
            long written = Interlocked.Exchange(ref _writtenBytes, 0);
            double divisor = _measurementTimeIntervalInSeconds * (DataTransferUnit == DataTransferUnit.KBytes ? 1024.0 : 1.0);
            return Tuple.Create(read / divisor, written / divisor);
        }
    }
}
