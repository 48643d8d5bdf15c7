/*
 * Queue entry pairing an action with the TaskCompletionSource that reports its typed AppResponse.
 * Execute only invokes the action, so completing Tcs is left to that action; Cancel marks the task
 * cancelled, as the executor's Clear does for items still queued.
 */
using System;
using System.Threading.Tasks;

using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class AsyncServiceItem<T> : IAsyncServiceItem where T: AppResponse
    {
        private readonly Action _action;

        public AsyncServiceItem(TaskCompletionSource<T> tcs, Action action)
        {
            Tcs = tcs ?? throw new ArgumentNullException(nameof(tcs));
            _action = action ?? throw new ArgumentNullException(nameof(action));       
        }

        public TaskCompletionSource<T> Tcs { get; }

        public void Execute()
        {
            _action.Invoke();
        }

        public void Cancel()
        {
            Tcs?.SetCanceled();
        }
    }
}
