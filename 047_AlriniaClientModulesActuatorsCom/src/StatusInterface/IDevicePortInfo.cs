using System;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface
{
    /// <summary>
    /// One port of the status interface: its text id and signal name, whether it is enabled, and
    /// its simulation switch. InitAsync starts reading the port, UnInitAsync stops it.
    /// </summary>
    public interface IDevicePortInfo : IDisposable
    {
        string PortTextId { get; }

        IObservable<string> SignalText { get; }

        IObservable<bool> IsEnabledObs { get; }

        bool IsSimulationEnabled { get; }

        IObservable<bool> SimulationEnabled { get; }

        Task<bool> EnableSimulationAsync();

        Task<bool> DisableSimulationAsync();

        Task InitAsync();

        Task UnInitAsync();
    }

    /// <summary>
    /// Digital port: its value (null while unknown) and polarity; SimulateAsync sets the simulated
    /// value.
    /// </summary>
    public interface IDigitalDevicePortInfo : IDevicePortInfo
    {
        IObservable<Polarity> Polarity { get; }

        IObservable<bool?> Value { get; }

        Task<bool> SimulateAsync(bool value);
    }

    /// <summary>
    /// Analog port with its value in three scales: raw counts, engineering units (EuUnit) and
    /// percent (relative), each with its range; SimulateAsync sets the simulated value.
    /// </summary>
    public interface IAnalogDevicePortInfo : IDevicePortInfo
    {
        IObservable<decimal?> RawValue { get; }
        IObservable<decimal?> RawMinValue { get; }
        IObservable<decimal?> RawMaxValue { get; }
        IObservable<decimal?> RawMinScalePoint { get; }
        IObservable<decimal?> RawMaxScalePoint { get; }

        IObservable<decimal?> EuValue { get; }
        IObservable<decimal?> EuMinValue { get; }
        IObservable<decimal?> EuMaxValue { get; }
        IObservable<string> EuUnit { get; }

        IObservable<decimal?> RelativeValue { get; }
        IObservable<decimal?> RelativeMinValue { get; }
        IObservable<decimal?> RelativeMaxValue { get; }

        Task<bool> SimulateAsync(decimal value);
    }
}
