/*
 * Base class for the FTP-over-OBEX commands. It hands the subclass's ObexCommand to the shared
 * FsmObex and listens to state-machine events. The first outcome becomes a single ExecuteCompleted
 * event, posted to the context captured at start. ExecuteAsync must run before WaitForCompleted,
 * which polls a completion event and cancels the command when no progress arrives in time.
 */
using FtpCmdCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.FtpCmdCode;
using System;
using System.ComponentModel;
using System.Threading;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Timer = System.Timers.Timer;

namespace Alrinia.Common.Service.Renlanix.Ftp.Commands
{
    /// <summary>
    /// Basiskommando
    /// </summary>
    internal abstract class FtpCommand
    {
        /// <summary>
        /// This is public; the class itself only sets it to 0. Any positive value restarts the wait
        /// timer in WaitForCompleted.
        /// </summary>
        public Int32 PendingCounter;
        protected readonly FsmObex ObexFsm;
        protected ObexCommand Command;
        private AsyncOperation _asyncOp;
        private readonly Object _locker;
        /// <summary>
        /// Milliseconds without completion or data progress before WaitForCompleted cancels the
        /// command.
        /// </summary>
        private Int32 _TimeoutValue = 3500;

        private Int32 _TimeoutCounter;
        private AsyncCompletedEventArgs _completedArgs;

        /// <summary>
        /// Set by OnExecuteCompleted and waited on by WaitForCompleted. ExecuteAsync resets it so
        /// that an earlier run's signal is not seen.
        /// </summary>
        private AutoResetEvent _completedEvent = new AutoResetEvent(false);

        protected FtpCommand(FsmObex obexfsm)
        {
            ObexFsm = obexfsm;
            _locker = new Object();
        }

        public event EventHandler<AsyncCompletedEventArgs> ExecuteCompleted;
        public event ProgressChangedEventHandler ProgressChanged;

        protected abstract void RegisterEvents();
        protected abstract void UnregisterEvents();

        public void ExecuteAsync()
        {
            lock (_locker)
            {
                try
                {
                    PendingCounter = 0;
                    _TimeoutCounter = 0;
                    _completedEvent.Reset();
                    // Captures the current SynchronizationContext, where completion and progress
                    // handlers will run. A non-null _asyncOp also marks the command as still
                    // pending.
                    _asyncOp = AsyncOperationManager.CreateOperation(null);
                    RegisterEventsBase();
                    ObexFsm.HandleCommand(Command);
                } 
                catch (Exception ex)
                {
                    // Start-up failures are reported like any other result. The C# lock is
                    // re-entrant, so calling OnExecuteCompleted while holding _locker does not
                    // deadlock.
                    OnExecuteCompleted(new AsyncCompletedEventArgs(ex, false, null));
                }
            }
        }

        private void RegisterEventsBase()
        {
            RegisterEvents();
            ObexFsm.RenlanixIsActiveChanged += ObexFsm_RenlanixIsActiveChanged;
            ObexFsm.EvtObexDataProgress += ObexDataProgress;
        }

        private void UnregisterEventsBase()
        {
            UnregisterEvents();
            ObexFsm.RenlanixIsActiveChanged -= ObexFsm_RenlanixIsActiveChanged;
            ObexFsm.EvtObexDataProgress -= ObexDataProgress;
        }

        private void ObexFsm_RenlanixIsActiveChanged(object sender, IsActiveEventArgs e)
        {
            // Any change in the connection's active state ends the command as a failure.
            OnExecuteCompleted(new ObjectEventArgs(new Exception("Renlanix connection broken!"), false, null));
        }

        /// <summary>
        ///     Das aktuell ausgeführte Kommando wird abgebrochen.
        /// </summary>
        public void CancelAsync()
        {
            if (ObexFsm != null)
            {
                DEBUG.WriteLine("#> FTP-Command: CancelAsync");
                // Sends a Cancel command with no telegram to the state machine; this call does not
                // itself complete the command.
                ObexFsm.HandleCommand(new ObexCommand(FtpCmdCode.Cancel, null));
            }
        }

        protected void OnExecuteCompleted(AsyncCompletedEventArgs args)
        {
            EventHandler<AsyncCompletedEventArgs> handler;

            lock (_locker)
            {
                // Wir schicken das Event nur einmal raus!
                if (_asyncOp == null)
                {
                    // fall zur Sicherheit vorhanden!
                    return;
                }
                UnregisterEventsBase();
                handler = ExecuteCompleted;
                if (handler != null)
                {
                    _asyncOp.PostOperationCompleted(c =>
                        {
                            handler(this, args);
                            return;
                        }, null);
                    // _asyncOp is cleared only when a handler is attached. In either case the
                    // result is stored and _completedEvent is set, which releases
                    // WaitForCompleted.
                    _asyncOp = null;
                }

                _completedArgs = args;
                _completedEvent.Set();
            }
        }

        protected void OnObexProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            lock (_locker)
            {
                if (ProgressChanged == null)
                {
                    return;
                }
                if (_asyncOp == null)
                {
                    return;
                }
                // Progress is posted to the captured context only while the operation is pending
                // and has a subscriber.
                _asyncOp.Post(c =>
                    {
                        if (ProgressChanged != null)
                        {
                            ProgressChanged(this, e);
                        }
                        return;
                    }, null);
            }
        }

        private void ObexDataProgress(Object sender, ProgressChangedEventArgs e)
        {
            // Any data progress restarts the timeout, so a long transfer is not cancelled while
            // packets keep flowing.
            _TimeoutCounter = 0;
        }

        public async System.Threading.Tasks.Task<AsyncCompletedEventArgs> WaitForCompleted()
        {
            var isTimeout = false;
            const int delay = 100;
            // GetExtension returns the part after the last dot of the full type name, for example
            // ".FtpCmdGet".
            var cmd = System.IO.Path.GetExtension(GetType().ToString());
            DEBUG.WriteLine(cmd + ": Start Waiting for Completion");
            await System.Threading.Tasks.Task.Run(() =>
            {
                while (true)
                {
                    if (_TimeoutCounter >= _TimeoutValue)
                    {
                        DEBUG.WriteLine(String.Format("Response-Timeout in FTPCommand: {0} ms", _TimeoutCounter));
                        isTimeout = true;
                        // After 3500 ms, which is 35 unsignalled 100-ms waits, the command is
                        // cancelled and both counters reset. The loop keeps waiting for the
                        // completion event.
                        CancelAsync();
                        PendingCounter = _TimeoutCounter = 0;
                    }

                    if (_completedEvent.WaitOne(delay))
                    {
                        break;
                    }

                    _TimeoutCounter += delay;
                    DEBUG.WriteLine(String.Format("Wait {0} of {1} ms, Pending Counter = {2}",
                        _TimeoutCounter, _TimeoutValue, PendingCounter));
                    if (PendingCounter > 0)
                    {
                        PendingCounter = _TimeoutCounter = 0;
                    }
                }
            });
            DEBUG.WriteLine(cmd + ": Completed"); 
            // A timeout throws here even though completion was signalled later.
            if (isTimeout)
                throw new TimeoutException(cmd+": Timeout");
            return _completedArgs;
        }
    }
}
