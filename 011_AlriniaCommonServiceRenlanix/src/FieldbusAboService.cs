/*
 * Polls the subscribed fieldbus data objects on a dedicated thread and raises ProtocolReceived
 * whenever a value or response status changes. The loop starts when the service is connected and
 * the subscription list is not empty. It stops on disconnect or when the list empties, driven by
 * the service's connection events and the manager's change events. Each pass snapshots the
 * subscription keys, puts them in priority order, and reads them one by one, waiting while the
 * service is busy. Changed results are also passed to the service's error handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.Common.Service.Renlanix
{
    internal class FieldbusAboService : IDisposable
    {
        private readonly IoService _service;
        /// <summary>
        /// Written by start and stop, read by the loop thread on every object, so a stop takes
        /// effect before the next read.
        /// </summary>
        private volatile bool _stop;
        private Thread _aboLoop;
        private readonly DataObjectAboManager _dataObjectAboManager;
        private object _isRunningLock = new object();

        public bool IsRunning { get; private set; }
        public event EventHandler<ServiceProtocolEventArgs> ProtocolReceived;
        public DataObjectAboManager DataObjectAboManager { get; }

        public FieldbusAboService(DataObjectAboManager dataObjectAboManager, IoService service)
        {
            _service = service ?? throw new ArgumentNullException(nameof(service));

            DataObjectAboManager = dataObjectAboManager ?? throw new ArgumentNullException(nameof(dataObjectAboManager));
            _dataObjectAboManager = dataObjectAboManager;

            _dataObjectAboManager.ChangedEvent += DataObjectAboManagerOnChangedEvent;
            _service.ConnectionChanged += ServiceOnConnectionChanged;
        }

        /// <summary>
        /// Starts only if something is subscribed, and stops on both Disconnecting and Disconnected
        /// so no read is attempted once the link goes down.
        /// </summary>
        private void ServiceOnConnectionChanged(object sender, ServiceStateEventArgs e)
        {
            switch (e.NewState)
            {
                case ServiceState.Connected:
                    if (!IsRunning && DataObjectAboManager.Items.Any())
                    {
                        StartAboLoop();
                    }
                    break;
                case ServiceState.Disconnected:
                case ServiceState.Disconnecting:
                    if (IsRunning)
                    {
                        StopAboLoop();
                    }
                    break;
            }
        }

        private void DataObjectAboManagerOnChangedEvent(object sender, DataObjectAboEventArgs e)
        {
            DebugWriteLine($"DataObjectAboManagerOnChangedEvent changed {DataObjectAboManager.Items.Count}");
            // Adding a subscription starts the loop only while connected; otherwise the next
            // Connected event starts it.
            if (!IsRunning && DataObjectAboManager.Items.Any() && _service.CurrentState == ServiceState.Connected)
            {
                StartAboLoop();
            }

            if (IsRunning && !DataObjectAboManager.Items.Any())
            {
                StopAboLoop();
            }
        }

        /// <summary>
        /// Cancels Abo-Loop if is running and waits until Abo-Loop is terminated.
        /// </summary>
        private async void StopAboLoop()
        {
            DebugWriteLine("StopAboLoop");
            if (_aboLoop != null)
            {
                var aboLoop = _aboLoop;
                _dataObjectAboManager.ChangedEvent -= DataObjectAboManagerOnChangedEvent;

                lock (_isRunningLock)
                {
                    _stop = true;
                    IsRunning = false;
                }

                _dataObjectAboManager.ChangedEvent += DataObjectAboManagerOnChangedEvent;

                // The thread ends its current read or sleep before it sees the flag; state is
                // checked every 5 ms.
                while (aboLoop.ThreadState == ThreadState.Running ||
                       aboLoop.ThreadState == ThreadState.WaitSleepJoin)
                {
                    await Task.Delay(5);
                }
                // A StartAboLoop during the wait has installed a new thread, which must stay
                // referenced.
                if (_aboLoop == aboLoop)
                {
                    _aboLoop = null;
                }
            }
        }

        /// <summary>
        /// Throws InvalidOperationException if already running; both event handlers check IsRunning
        /// before calling.
        /// </summary>
        public void StartAboLoop()
        {
            DebugWriteLine("StartAboLoop");
            lock (_isRunningLock)
            {
                if (IsRunning)
                {
                    throw new InvalidOperationException("Abo loop is already running");
                }

                IsRunning = true;
                _stop = false;
            }

            DebugWriteLine("AboLoop gestartet");
            var highPriorityList = new HighPriorityList();

            // Created anew on each start, so after a restart the first read of every object counts
            // as a change and raises an event.
            var aboIdsValue = new Dictionary<string, string>();
            var aboIdsStatus = new Dictionary<string, byte>();
            _aboLoop = new Thread(() =>
            {
                uint testCount = 0;
                // The identity check ends an old thread that a restart replaced. A stop followed
                // by a quick start resets _stop to false, and without this check the old thread
                // would keep polling next to the new one.
                while (!_stop && Volatile.Read(ref _aboLoop) == Thread.CurrentThread)
                {
                    // Fresh snapshot every pass, so subscriptions added or removed take effect on
                    // the next pass.
                    var aboKeyList = DataObjectAboManager.GetKeyList();
                    if (aboKeyList.Count == 0)
                    {
                        Thread.Sleep(100);
                        continue;
                    }

                    var newIdsValue = new Dictionary<string, string>();
                    // Pairs each key with its last seen value, or null if it was never read.
                    foreach (var aboId in aboKeyList)
                    {
                        string value = null;
                        if (aboIdsValue.ContainsKey(aboId))
                        {
                            value = aboIdsValue[aboId];
                        }
                        newIdsValue.Add(aboId, value);
                    }

                    var idList = GetValuesPrioritized(highPriorityList, newIdsValue);

                    try
                    {
                        for (var i = 0; i < idList.Count; i++)
                        {
                            if (_stop) break;

                            var aboId = idList.ElementAt(i);

                            // Catches a subscription removed during the current pass.
                            if (!DataObjectAboManager.Exist(aboId.Key)) continue;

                            // Polls every 200 ms while the service is busy, and gives up the wait
                            // on stop.
                            while (_service.IsBusy && !_stop)
                            {
                                Thread.Sleep(200);
                            }

                            if (_stop) break;

                            // Blocks on the async read. The cast requires _service to be a
                            // RenlanixService; any exception ends this pass in the catch below.
                            var response = ((RenlanixService)_service).ReadDataObjectSilentAsync(aboId.Key).Result;

                            DebugWriteLine($"Fieldbus-ABO-Read: {aboId.Key} = {response.Value} ({aboId.Value}) / 0x{response.ServiceProtocol.ResponseStatus:X2} / {response.ServiceProtocol.ErrorMessage}");
                            // No value: the cache stays as it was and the object is tried again
                            // next pass.
                            if (response?.Value == null) continue;

                            var statusByte = response.ServiceProtocol.ResponseStatus ?? 0;
                            // A missing status counts as 0; the first read of a key always counts
                            // as a status change.
                            var statusByteChanged = !aboIdsStatus.ContainsKey(aboId.Key) || aboIdsStatus[aboId.Key] != statusByte;

                            // E.g. a cached value "5" read again as "5" with the same status
                            // raises nothing; the same value with a status that changed from 0 to
                            // 1 raises an event.
                            if (response.Value.Equals(aboId.Value) && !statusByteChanged) continue;

                            aboIdsValue[aboId.Key] = response.Value;
                            aboIdsStatus[aboId.Key] = response.ServiceProtocol.ResponseStatus ?? 0;
                            var protocol = response.ServiceProtocol;
                            // Marked unrequested and stamped with this read's time, because
                            // listeners receive it without having asked.
                            protocol.ResponseTime = DateTime.Now;
                            protocol.IsUnrequested = true;
                            InvokeProtocolReceived(protocol);
                            ((ServiceProtocol)protocol).DisableExceptionAnnounced = false;
                            _service.HandleProtocolError(protocol);
                        }

                        testCount++;
                    }
                    catch (Exception e)
                    {
                        DebugWriteLine($"Exception in Abo Loop {e.Message}");
                    }
                    // Pause between passes; an exception above abandons the rest of the pass and
                    // still reaches this sleep.
                    Thread.Sleep(100);
                }
                DebugWriteLine("AboLoop beendet");
            });
            _aboLoop.Start();
        }

        /// <summary>
        /// Puts the next high-priority id before every item when that id is subscribed, so it is
        /// read far more often. Keys [A, PZD_709, B] yield [PZD_709, A, PZD_709, PZD_709, B]; when
        /// the priority id is not subscribed, the order is unchanged.
        /// </summary>
        private List<KeyValuePair<string, string>> GetValuesPrioritized(HighPriorityList highPriorityList, Dictionary<string, string> newIdsValue)
        {
            var result = new List<KeyValuePair<string, string>>();
            foreach (var item in newIdsValue)
            {
                var nextObjectId = highPriorityList.GetNextObjectId();
                if (newIdsValue.TryGetValue(nextObjectId, out var value))
                {
                    result.Add(new KeyValuePair<string, string>(nextObjectId, value));
                    if (item.Key.Equals(nextObjectId)) continue;
                }

                result.Add(item);
            }
            DebugWriteLine($"New abo list created {result.Count}");
            return result;
        }

        /// <summary>
        /// Logs time, type name, background flag (1/0), managed thread id and current task id.
        /// </summary>
        public void DebugWriteLine(string msg) => IoLogger.Debug($"[{DateTime.Now:HH:mm:ss.fff}] {GetType().Name} [{(Thread.CurrentThread.IsBackground ? 1 : 0)}/{Thread.CurrentThread.ManagedThreadId}/{Task.CurrentId}] - {msg}");

        public void Dispose()
        {
            // The synchronous part of StopAboLoop, including its reattaching of the change
            // handler, finishes before the next line detaches it.
            StopAboLoop();
            DataObjectAboManager.ChangedEvent -= DataObjectAboManagerOnChangedEvent;
            if (_service != null)
            {
                _service.ConnectionChanged -= ServiceOnConnectionChanged;
            }
        }

        protected virtual void InvokeProtocolReceived(IServiceProtocol protocol)
        {
            ProtocolReceived?.Invoke(this, new ServiceProtocolEventArgs(protocol));
        }
    }

    internal class ServiceProtocolEventArgs : EventArgs
    {
        public IServiceProtocol ServiceProtocol { get; }

        public ServiceProtocolEventArgs(IServiceProtocol protocol)
        {
            ServiceProtocol = protocol ?? throw new ArgumentNullException(nameof(protocol));
        }
    }

    /// <summary>
    /// Hands out the priority ids in a cycle, wrapping to the start after the last; with a single
    /// entry it returns that id every time.
    /// </summary>
    internal class HighPriorityList
    {
        int Position { get; set; }

        public string GetNextObjectId()
        {
            if (Position == DataObjectPriorities.Count)
                Position = 0;

            return DataObjectPriorities[Position++];
        }

        List<string> DataObjectPriorities = new List<string>()
        {
            "PZD_709"
        };
    }
}
