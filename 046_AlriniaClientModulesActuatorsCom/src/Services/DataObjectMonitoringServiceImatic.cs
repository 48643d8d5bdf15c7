/*
 * Polls data objects from the actuator's parameter repository on a background loop per id and
 * passes each byte-array result to the delegate given when that loop was started.
 * StartMonitoringAsync looks the object up and records the start in a list that acts as a per-id
 * count. Only the first start of an id creates a polling task with its own cancellation source;
 * later starts just raise the count, and their delegates receive nothing. StopMonitoringAsync
 * lowers the count and cancels the loop once no entry for that id remains, while Dispose cancels
 * every loop and clears both collections.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Services
{
    public class DataObjectMonitoringServiceImatic : Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects.IDataObjectMonitoringService
    {
        private readonly ImaticActuator _actuator;
        /// <summary>
        /// Maps each polled id to its data object and the source that cancels its loop; an entry
        /// exists only while a loop has been started and not yet stopped.
        /// </summary>
        private readonly ConcurrentDictionary<string, (DataObjectImatic dataObject, CancellationTokenSource cancelationToken)> _tokens = new ConcurrentDictionary<string, (DataObjectImatic, CancellationTokenSource)>();
        /// <summary>
        /// Holds one entry per successful start call, so an id listed twice needs two stops before
        /// its loop ends.
        /// </summary>
        private readonly List<string> _monitoringStarts = new List<string>();

        public DataObjectMonitoringServiceImatic(ImaticActuator actuator)
        {
            _actuator = actuator;
        }

        /// <inheritdoc />
        public async Task<CommunicationError> StartMonitoringAsync(string id, Action<byte[], byte?> valueChangedDelegate, object caller)
        {
            // The cast requires the actuator's definition service to be the Imatic one; an unknown
            // id returns ReadException before anything is recorded.
            var dataObject = ((ImaticDataDefinitionService)_actuator.DataDefinitionService).ParameterRepository.GetImatic(id);
            if (dataObject == null)
            {
                return CommunicationError.ReadException;
            }

            // Recorded before the duplicate check so a repeated start still raises the count that
            // StopMonitoringAsync counts down.
            _monitoringStarts.Add(id);

            if (_tokens.ContainsKey(id))
            {
                return CommunicationError.NoError;
            }

            var cancelationToken = new CancellationTokenSource();

            // The task is not awaited, so the loop keeps running after this method returns, until
            // its token is cancelled.
            Task.Run(async () =>
            {
                while (cancelationToken.IsCancellationRequested == false)
                {
                    // While this shared static flag is set, reads are skipped and the flag is
                    // checked again every 100 ms.
                    if (DataObjectImatic.InterruptPolling)
                    {
                        await Task.Delay(100,cancelationToken.Token);
                        continue;
                    }

                    // Only byte-array results reach the delegate; any other result, or a read that
                    // throws, is dropped and the loop waits the polling interval again.
                    try
                    {
                        if (await dataObject.ReadWriteService.ReadValueAsync(id) is ReadValueResultByteArray readValueResult)
                        {
                            valueChangedDelegate(readValueResult.Value, null);
                        }
                    }
                    catch (Exception) when (!cancelationToken.IsCancellationRequested)
                    {
                    }

                    // Once the token is cancelled this delay throws, and that exception ends the
                    // task; the catch filter above likewise lets a read failure that happens after
                    // cancellation leave the loop.
                    await Task.Delay(dataObject.PollingInterval, cancelationToken.Token);
                }
            }, cancelationToken.Token);
            _tokens.TryAdd(id, (dataObject, cancelationToken));

            return CommunicationError.NoError;
        }

        /// <inheritdoc />
        public async Task<CommunicationError> StopMonitoringAsync(string id, object caller)
        {
            // Example: two starts for "x" leave [x, x]; the first stop leaves [x] and returns
            // early, the second empties it, cancels the loop and drops the entry. A null or
            // unmonitored id changes nothing and still returns NoError.
            if (id != null && _tokens.TryGetValue(id, out var tuple))
            {
                _monitoringStarts.Remove(id);
                if (_monitoringStarts.Any(x => x == id))
                {
                    // There are still other observers for this monitoring observable.
                    return CommunicationError.NoError;
                }

                tuple.cancelationToken.Cancel();
                _tokens.TryRemove(id, out _);
            }

            return CommunicationError.NoError;
        }

        /// <inheritdoc />
        public void Dispose()
        {
            foreach (var value in _tokens.Values)
            {
                value.cancelationToken.Cancel();
            }
            _tokens.Clear();
            _monitoringStarts.Clear();
        }
    }
}
