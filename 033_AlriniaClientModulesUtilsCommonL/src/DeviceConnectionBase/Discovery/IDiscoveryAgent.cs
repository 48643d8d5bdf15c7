using System;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery
{
    /// <summary>
    /// Searches for devices and publishes each one found, the progress (0 to 1) and whether a
    /// search is running. Agents without a vendor filter or a cache keep the default members:
    /// the filter reads false, the async forms run the plain ones, resetting has nothing to do.
    /// </summary>
    public interface IDiscoveryAgent<out T> : IDisposable
    {
        IObservable<bool> IsDiscoveringObs { get; }

        IObservable<double> ProgressObs { get; }

        IObservable<T> ItemFoundObs { get; }

        void StartDiscovery();

        void StopDiscovery();

        /// <summary>
        /// If true only Alrinia devices are reported.
        /// </summary>
        bool IsAlriniaDeviceFilterEnabled
        {
            get => false;
            set { }
        }

        Task StartDiscoveryAsync()
        {
            StartDiscovery();
            return Task.CompletedTask;
        }

        Task StopDiscoveryAsync()
        {
            StopDiscovery();
            return Task.CompletedTask;
        }

        Task ResetCacheAsync(CancellationToken cancellationToken) => Task.CompletedTask;
    }
}
