/*
 * Turns device-pushed data object updates into per-identifier callbacks and reference-counts the
 * callers that ask to monitor each identifier. StartMonitoringAsync and StopMonitoringAsync run
 * one at a time under a single-slot semaphore and share two maps: callers per identifier, and one
 * callback per identifier. Only the first caller on an identifier stores a callback and sends the
 * start request to the communication manager. Only the last caller to leave sends the stop
 * request. The subscription set up in the constructor reads the callback map from a pool thread,
 * so that map is also locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.DataObjects
{
    public class DataObjectMonitoringServiceRenlanix : IDataObjectMonitoringService, IDisposable
    {
        private readonly RenlanixCommunicationManager _communicationManager;
        private readonly IDisposable _unrequestedResponseSub;
        /// <summary>
        /// Single-slot gate held across the awaited manager calls, so subscriber lists and delegate
        /// registration change as one step.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim;
        /// <summary>
        /// One callback per identifier: the one from the first caller, dropped when monitoring
        /// fails to start or is stopped.
        /// </summary>
        private readonly Dictionary<string, Action<byte[], byte?>> _monitoredDelegates = new Dictionary<string, Action<byte[], byte?>>();

        /// <summary>
        /// After the last caller leaves, the identifier's list stays as an empty entry;
        /// StartMonitoringAsync reuses it.
        /// </summary>
        public readonly Dictionary<string, List<object>> SubscribedDataObjects = new Dictionary<string, List<object>>();

        public DataObjectMonitoringServiceRenlanix(RenlanixCommunicationManager communicationManager)
        {
            _semaphoreSlim = new SemaphoreSlim(1, 1);

            _communicationManager = communicationManager;

            // Unsolicited pushes have response id 0; these are moved off the receiving thread
            // before callbacks run.
            _unrequestedResponseSub = _communicationManager.ResponseReceived
                .Where(x => x is ResponseUpdateDataObject && x.ResponseId == 0)
                .ObserveOn(TaskPoolScheduler.Default)
                .Subscribe(x =>
                {
                    // Only messages that are also ResponseReadDataObject carry the identifier,
                    // value and status byte used below.
                    if (!(x is ResponseReadDataObject updateDataObject)) return;
                    Action<byte[], byte?> valueOrStatusChangedDelegate;
                    lock (_monitoredDelegates)
                    {
                        if (!_monitoredDelegates.TryGetValue(updateDataObject.Identifier, out valueOrStatusChangedDelegate)) return;
                    }

                    // Invoked outside the lock so a slow callback doesn't block registration
                    // changes.
                    valueOrStatusChangedDelegate.Invoke(updateDataObject.Value, updateDataObject.StatusByte);
                });
        }

        public async Task<CommunicationError> StartMonitoringAsync(string id, Action<byte[], byte?> valueOrStatusChangedDelegate, object caller)
        {
            await _semaphoreSlim.WaitAsync();
            
            if (SubscribedDataObjects.TryGetValue(id, out var idManagedSubscribers))
            {
                if (idManagedSubscribers.Contains(caller))
                {
                    _semaphoreSlim.Release();
                    return CommunicationError.DataObjectAlreadyMonitored;
                }

                // Example: A starts on "x" and the request is sent; B then starts and is added to
                // [A, B] with this result, and its delegate isn't stored.
                if (idManagedSubscribers.Count > 0)
                {
                    idManagedSubscribers.Add(caller);
                    _semaphoreSlim.Release();
                    return CommunicationError.DataObjectAlreadyMonitored;
                }

                // Reached when the list exists but is empty, so monitoring must start again.
                idManagedSubscribers.Add(caller);
            }
            else
            {
                SubscribedDataObjects.Add(id, new List<object> {caller});
            }

            lock (_monitoredDelegates) _monitoredDelegates.Add(id, valueOrStatusChangedDelegate);
            try
            {
                var responseStartMonitoring = await _communicationManager.StartMonitoringAsync(new RequestStartMonitoring(id));

                // A null response or any non-success error undoes the caller and callback
                // registered above.
                if (responseStartMonitoring == null || responseStartMonitoring.ErrorId != CommunicationError.Success)
                {
                    if (SubscribedDataObjects.TryGetValue(id, out var idManagedSubscribers2))
                    {
                        idManagedSubscribers2.Remove(caller);
                    }

                    lock (_monitoredDelegates) _monitoredDelegates.Remove(id);
                }

                _semaphoreSlim.Release();
                
                // A null response is reported as NoResponse_8.
                return responseStartMonitoring?.ErrorId ?? CommunicationError.NoResponse_8;
            }
            catch
            {
                if (SubscribedDataObjects.TryGetValue(id, out var idManagedSubscribers3))
                {
                    idManagedSubscribers3.Remove(caller);
                }

                lock (_monitoredDelegates) _monitoredDelegates.Remove(id);
                _semaphoreSlim.Release();
                throw;
            }
        }

        public async Task<CommunicationError> StopMonitoringAsync(string id, object caller)
        {
            await _semaphoreSlim.WaitAsync();

            if (SubscribedDataObjects.TryGetValue(id, out var idManagedSubscribers))
            {
                // A caller not in a list that has other members may not stop; an empty list goes
                // on to the stop request.
                if (idManagedSubscribers.Contains(caller) == false && idManagedSubscribers.Any(x => x != caller))
                {
                    _semaphoreSlim.Release();
                    return CommunicationError.DataObjectOnlyPartlyMonitored;
                }

                if (idManagedSubscribers.Contains(caller))
                {
                    idManagedSubscribers.Remove(caller);
                }

                // Continuing the example: A stopping leaves [B] and returns here with no request;
                // B stopping empties the list and sends the stop.
                if (idManagedSubscribers.Count > 0)
                {
                    _semaphoreSlim.Release();
                    return CommunicationError.DataObjectOnlyPartlyMonitored;
                }
            }
            else
            {
                // An identifier never started needs no request and counts as success.
                _semaphoreSlim.Release();
                return CommunicationError.Success;
            }

            try
            {
                // The response is not checked; success is returned whenever the call doesn't
                // throw.
                await _communicationManager.StopMonitoringAsync(new RequestStopMonitoring(id));
            }
            finally
            {
                lock (_monitoredDelegates) _monitoredDelegates.Remove(id);
                
                _semaphoreSlim.Release();
            }
            
            return CommunicationError.Success;
        }

        public void Dispose()
        {
            // Ends update delivery; monitoring on the device isn't stopped here.
            _unrequestedResponseSub?.Dispose();
        }
    }
}
