using System;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery
{
    /// <summary>
    /// Collects the devices an agent reports into a cache keyed by address; a device reported again
    /// replaces its earlier entry. The manager owns the agent and disposes it.
    /// </summary>
    public class DiscoveryManager<T> : IDiscoveryManager<T>
        where T : Device
    {
        private readonly IDiscoveryAgent<T> _agent;
        private readonly SourceCache<T, string> _itemsCache = new(x => x.Address);
        private readonly BehaviorSubject<bool> _isDiscovering = new(false);
        private readonly CompositeDisposable _disposables = new();

        public DiscoveryManager(IDiscoveryAgent<T> agent)
        {
            _agent = agent ?? throw new ArgumentNullException(nameof(agent));

            _agent.ItemFoundObs
                .Where(x => x != null)
                .Subscribe(x => _itemsCache.AddOrUpdate(x))
                .DisposeWith(_disposables);
            _agent.IsDiscoveringObs
                .Subscribe(x => _isDiscovering.OnNext(x))
                .DisposeWith(_disposables);
        }

        public IObservable<bool> IsDiscovering => _isDiscovering.DistinctUntilChanged();

        public IObservableCache<T, string> ItemsCache => _itemsCache;

        public void StartDiscovery() => _agent.StartDiscovery();

        public void StopDiscovery() => _agent.StopDiscovery();

        public async Task ResetCacheAsync(CancellationToken cancellationToken)
        {
            _itemsCache.Clear();
            await _agent.ResetCacheAsync(cancellationToken);
        }

        public void Dispose()
        {
            if (_disposables.IsDisposed)
            {
                return;
            }

            _disposables.Dispose();
            _agent.Dispose();
            _itemsCache.Dispose();
            _isDiscovering.Dispose();
        }
    }
}
