using System;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery
{
    /// <summary>
    /// Runs a discovery agent and keeps every device it found in a cache keyed by address.
    /// </summary>
    public interface IDiscoveryManager<T> : IDisposable
        where T : Device
    {
        /// <summary>
        /// True while a search is running; replays the current state to new subscribers.
        /// </summary>
        IObservable<bool> IsDiscovering { get; }

        IObservableCache<T, string> ItemsCache { get; }

        void StartDiscovery();

        void StopDiscovery();

        /// <summary>
        /// Forgets every device found so far, here and in the agent's own cache.
        /// </summary>
        Task ResetCacheAsync(CancellationToken cancellationToken);
    }
}
