/*
 * Captures the SynchronizationContext of the constructing thread and routes actions back to it:
 * Invoke queues them, SyncInvoke blocks until they finish, and Invoke2 queues only when called
 * from another context. With no captured context, every method runs the action inline on the
 * caller's thread.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.IO;

namespace Alrinia.Common.Service.Renlanix.Services
{
    public class EventInvoker
    {
        private readonly SynchronizationContext _synchronizationContext;

        public EventInvoker()
        {
            DebugWriteLine($"Set sync context {SynchronizationContext.Current != null}");
            // Null on threads without a context, which makes every invoke method run inline.
            _synchronizationContext = SynchronizationContext.Current;
        }

        public void Invoke(Action action)
        {
            if (_synchronizationContext != null)
            {
                // Post returns before the action has run.
                _synchronizationContext.Post((x) => { action.Invoke(); }, null);
                return;
            }

            action.Invoke();
        }

        public void SyncInvoke(Action action)
        {
            if (_synchronizationContext != null)
            {
                // Send blocks the caller until the action completes on the context.
                _synchronizationContext.Send((x) => { action.Invoke(); }, null);
                return;
            }

            action.Invoke();
        }

        protected void DebugWriteLine(string msg)
        {
            var debugBgVar = Thread.CurrentThread.IsBackground ? 1 : 0;
            var debugMtId = Thread.CurrentThread.ManagedThreadId;
            var debugCtId = Task.CurrentId;
            // Bracket fields are the background flag (1/0), the managed thread id and
            // Task.CurrentId, which is empty outside a task.
            IoLogger.Debug($"[{DateTime.Now:HH:mm:ss.fff}] {this.GetType().Name} [0/{debugBgVar}/{debugMtId}/{debugCtId}] - {msg}");
        }

        public void Invoke2(Action action, bool ignoreDebugOut = false)
        {
            // This is a reference comparison, so a caller already on the captured context runs the
            // action at once instead of queuing it.
            if (_synchronizationContext != null &&
                _synchronizationContext != SynchronizationContext.Current)
            {
                _synchronizationContext.Post((x) => { action.Invoke(); }, null);
                return;
            }

            action.Invoke();
        }
    }
}
