/*
 * Turns an event-based asynchronous call into a blocking one. CallAndWait runs the action and
 * blocks until CompletedHandler, which the caller subscribes to the completion event, stores the
 * event arguments and signals. An Error carried by AsyncCompletedEventArgs or ServiceAcEventArgs
 * is then rethrown on the waiting thread.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
    public class EventBasedAsyncHelper
    {
        private readonly AutoResetEvent _operationSignal;

        public EventBasedAsyncHelper()
        {
            _operationSignal = new AutoResetEvent(false);
        }

        public EventArgs CompletedArgs { get; private set; }

        public Action Action { private get; set; }

        public void CompletedHandler(object sender, EventArgs e)
        {
            CompletedArgs = e;
            _operationSignal.Set();
        }

        public void CallAndWait()
        {
            CallAndWait(Action);
        }

        public void CallAndWait(Action action)
        {
            Action = action;
            if (action == null)
            {
                throw new InvalidOperationException("No Action defined!");
            }
            Action.Invoke();
            // There is no timeout. Because the event is auto-reset, a signal raised inside the
            // action before this wait is kept, and a stray signal with no waiter makes the next
            // call return at once.
            _operationSignal.WaitOne();
            var asyncArgs1 = CompletedArgs as AsyncCompletedEventArgs;
            if (asyncArgs1?.Error != null)
            {
                throw asyncArgs1.Error;
            }
            var asyncArgs2 = CompletedArgs as ServiceAcEventArgs;
            if (asyncArgs2?.Error != null)
            {
                throw asyncArgs2.Error;
            }
        }
    }
}
