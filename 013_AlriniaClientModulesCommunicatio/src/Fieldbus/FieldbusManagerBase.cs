/*
 * Keeps one connection per address and sends their queued requests one at a time from a single
 * long-running monitor loop. ConnectAsync registers connections and wakes the loop. The loop
 * sleeps while there are no connections or no pending requests, then picks connections round-robin
 * and passes one request at a time to the subclass's SendRequest. DisposeAsync cancels the loop,
 * waits for it, then disposes every registered connection.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using DynamicData;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus
{
    public abstract class FieldbusManagerBase : IConnectionAgent
    {
        #region Fields
        protected readonly ConcurrentDictionary<string, FieldbusConnection> FieldbusConnections = new ConcurrentDictionary<string, FieldbusConnection>();

        /// <summary>
        /// Set by ConnectAsync so the monitor loop can leave its wait for a first connection.
        /// </summary>
        private readonly ManualResetEventSlim _connectedEvent = new ManualResetEventSlim(false);
        /// <summary>
        /// Handed to each connection created in ConnectAsync; the monitor loop waits on it while no
        /// connection has requests.
        /// </summary>
        private readonly ManualResetEventSlim _requestEvent = new ManualResetEventSlim(false);

        private CancellationTokenSource _cts;
        private Task _monitorTask;
        #endregion

        #region Abstraction
        protected abstract ConnectionType ConnectionType { get; }

        protected abstract void SendRequest(byte[] request, string address);
        #endregion

        #region Ctor
        protected FieldbusManagerBase()
        {
            _cts = new CancellationTokenSource();
            // Started from the constructor, so the loop runs for the whole life of the manager,
            // before any connection exists.
            _monitorTask = Task.Factory.StartNew(DoWork_Monitor, _cts, TaskCreationOptions.LongRunning);
        }

        private async Task DoWork_Monitor(object obj)
        {
            FieldbusConnection currentConnection = null;
            while (!_cts.IsCancellationRequested)
            {
                if (FieldbusConnections.Count == 0)
                {
                    _connectedEvent.Wait(_cts.Token);
                    // Each event is reset right after waking so a later pass blocks again until a
                    // new signal.
                    _connectedEvent.Reset();
                }

                // Sleeping here keeps the loop from spinning while every queue is empty.
                if (FieldbusConnections.All(x => !x.Value.HasRequests))
                {
                    _requestEvent.Wait(_cts.Token);
                    _requestEvent.Reset();
                }
                // currentConnection carries over between passes, so each pass moves on to the next
                // connection instead of draining one queue first.
                currentConnection = GetNextConnection(currentConnection);
                if (currentConnection != null)
                {
                    if (currentConnection.TryGetNextRequest(out var request))
                    {
                        SendRequest(request, currentConnection.DeviceConnectionInfo.Address);
                    }
                }
            }
        }

        /// <summary>
        /// Round-robin pick in the order of the dictionary's Values, returning null when no
        /// connection has requests. Example with A, B, C and current A at index 0: if B has none
        /// and C has some, C is returned; if neither has any, the search wraps to the first with
        /// requests, which may be A again. A current connection at the last index, or no longer in
        /// the dictionary (index -1), also restarts from the first.
        /// </summary>
        private FieldbusConnection GetNextConnection(FieldbusConnection currentConnection)
        {
            FieldbusConnection connection = null;
            if (currentConnection == null)
            {
                connection = FieldbusConnections.FirstOrDefault(x => x.Value.HasRequests).Value;
            }
            else
            {
                var index = FieldbusConnections.Values.IndexOf(currentConnection);
                if (index < 0 || index + 1 == FieldbusConnections.Count)
                {
                    connection = FieldbusConnections.FirstOrDefault(x => x.Value.HasRequests).Value;
                }
                else
                {
                    connection = FieldbusConnections.Values
                                                    .Where((item, ind) => ind > index && item.HasRequests)
                                                    .FirstOrDefault() ?? FieldbusConnections.FirstOrDefault(x => x.Value.HasRequests).Value;
                }
            }

            return connection;
        }
        #endregion

        #region Public methods
        public virtual Task<IDeviceConnection> ConnectAsync(string address)
        {
            var connection = new FieldbusConnection(_requestEvent, ConnectionType, address);
            // An existing connection for the same address is kept in place and returned.
            var registered = FieldbusConnections.GetOrAdd(address, connection);
            // The freshly made connection is disposed when another is already registered, so the
            // dictionary holds one connection per address.
            if (!ReferenceEquals(registered, connection))
            {
                connection.Dispose();
                connection = registered;
            }
            _connectedEvent.Set();
            // Completes synchronously; the connection is registered before the task is returned.
            return Task.FromResult((IDeviceConnection)connection);
        }

        public virtual async Task DisposeAsync()
        {
            if (_cts?.IsCancellationRequested == false)
            {
                _cts?.Cancel();
            }

            if (_monitorTask != null)
            {
                // Waits for the monitor loop to leave before its connections are disposed.
                await _monitorTask;
                _monitorTask?.Dispose();
                _monitorTask = null;
            }

            foreach (var connection in FieldbusConnections)
            {
                connection.Value.Dispose();
            }

            _cts?.Dispose();
            _cts = null;
        }

        /// <summary>
        /// Because this is async void, it returns before disposal finishes whenever DisposeAsync
        /// yields, and callers cannot await it.
        /// </summary>
        public async void Dispose()
        {
            await DisposeAsync();
        }
        #endregion
    }
}
