/*
 * Runs queued service items one at a time on a dedicated thread. AddServiceItem enqueues from any
 * thread, and Run starts a loop that executes items in arrival order until the token is cancelled.
 * Clear cancels whatever is still queued, and Wait polls the thread state until the loop has
 * ended.
 */
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    internal class AsyncServiceExecutor
    {
        private readonly ConcurrentQueue<IAsyncServiceItem> _asyncServiceQueue = new ConcurrentQueue<IAsyncServiceItem>();
        private Thread _runner;

        public void AddServiceItem(IAsyncServiceItem asyncServiceItem)
        {
            _asyncServiceQueue.Enqueue(asyncServiceItem);
        }

        public void Run(CancellationToken cancellation)
        {
            _runner = new Thread(
                () =>
                {
                    while (!cancellation.IsCancellationRequested)
                    {
                        if (!_asyncServiceQueue.TryDequeue(out IAsyncServiceItem item))
                        {
                            // An empty queue costs a 1 ms sleep per turn, so cancellation is
                            // noticed about that quickly, unless an item's Execute is still
                            // running.
                            Thread.Sleep(1); // wait for data
                            continue;
                        }
                        item.Execute();
                    }
                    Client.Modules.Logger.Common.Logic.Log.Debug($"AsyncServiceExecutor stopped");
                });
            _runner.Start();
        }

        public void Clear()
        {
            while (_asyncServiceQueue.TryDequeue(out IAsyncServiceItem item))
            {
                item.Cancel();
            }
        }

        public void Wait()
        {
            Client.Modules.Logger.Common.Logic.Log.Debug($"AsyncServiceExecutor: runner terminated {_runner?.ThreadState}");
            if (_runner == null)
            {
                return;
            }
            // This polls every 5 ms. It returns only once the token given to Run is cancelled and
            // the item in progress has finished.
            while (_runner?.ThreadState == ThreadState.Running || _runner?.ThreadState == ThreadState.WaitSleepJoin)
            {
                Thread.Sleep(5);
            }
            Client.Modules.Logger.Common.Logic.Log.Debug($"AsyncServiceExecutor: runner terminated {_runner?.ThreadState}");
            _runner = null;
        }
    }
}
