/*
 * Turns an event-based asynchronous call into a blocking one. The caller subscribes
 * CompletedHandler to the operation's completion event, then CallAndWait runs the action and
 * blocks on an auto-reset event until the handler stores the event arguments and signals. Errors
 * carried by AsyncCompletedEventArgs or ServiceAcEventArgs are rethrown on the waiting thread.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Alrinia.Common.Service.Renlanix.Ftp.Fsm
{
    /// <summary>
    /// Helper class that handles async service functions behaviour with EventAsyncPattern (see https://msdn.microsoft.com/en-us/library/hh873178.aspx)
    /// </summary>
    public class EventBasedAsyncHelper
    {
        private readonly AutoResetEvent _operationSignal;

        public EventArgs CompletedArgs { get; private set; }

        public EventBasedAsyncHelper()
        {
            _operationSignal = new AutoResetEvent(false);
        }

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

            Action();
            // There is no timeout, so this blocks until CompletedHandler runs; a signal raised
            // before this line stays set, so a fast completion is not lost.
            _operationSignal.WaitOne();

            if (CompletedArgs is AsyncCompletedEventArgs)
            {
                var eventArgs = (AsyncCompletedEventArgs)CompletedArgs;

                if (eventArgs.Error != null)
                {
                    throw eventArgs.Error;
                }
            }
            else if (CompletedArgs is ServiceAcEventArgs)
            {
                var eventArgs = (ServiceAcEventArgs) CompletedArgs;

                if (eventArgs.Error != null)
                {
                    throw eventArgs.Error;
                }
            }
        }
    }
}
