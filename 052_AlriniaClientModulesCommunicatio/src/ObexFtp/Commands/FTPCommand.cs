/*
 * Base for OBEX FTP commands that run on a shared state machine and report completion both as an
 * event posted to the caller's synchronization context and to a waiter. ExecuteAsync captures the
 * context, subscribes the handlers and hands the command to the state machine. Subclasses decide
 * when to call OnExecuteCompleted, which unsubscribes, posts ExecuteCompleted, stores the result
 * and releases WaitForCompleted. A change of the connection's active state and a response timeout
 * both complete the command with an exception, while progress events forward to ProgressChanged
 * and also reset the timeout.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands
{
    abstract class FtpCommand
    {
        #region members

        protected readonly FsmObex ObexFsm;

        protected ObexCommand Command;

        /// <summary>
        /// Timeout in milliseconds without completion or progress, counted in 100 ms polling steps
        /// by WaitForCompleted.
        /// </summary>
        int _TimeoutValue = 2000;

        #endregion

        #region properties
        private AsyncOperation _asyncOp;

        private AutoResetEvent _completedEvent = new AutoResetEvent(false);
        private readonly object _locker;
        private int _TimeoutCounter;
        private AsyncCompletedEventArgs _completedArgs;
        #endregion

        #region events 

        public event EventHandler<AsyncCompletedEventArgs> ExecuteCompleted;

        public event ProgressChangedEventHandler ProgressChanged;

        #endregion

        #region ctor

        protected FtpCommand(FsmObex obexfsm)
        {
            ObexFsm = obexfsm;
            _locker = new object();
        }

        #endregion

        #region method

        public void ExecuteAsync()
        {
            lock (_locker)
            {
                try
                {
                    _TimeoutCounter = 0;
                    _completedEvent.Reset();
                    // Captures the current synchronization context so completion and progress
                    // callbacks are posted back to the thread that started the command.
                    _asyncOp = AsyncOperationManager.CreateOperation(null);
                    RegisterEventsBase();
                    ObexFsm.HandleCommand(Command);
                }
                catch (Exception exc)
                {
                    // A failure while starting is reported as an error completion instead of being
                    // thrown to the caller.
                    OnExecuteCompleted(new AsyncCompletedEventArgs(exc, false, null));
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
            //nicht aktiv, Verbindung zum Steller verloren -> Abbruch des FtpCommands 
            OnExecuteCompleted(new ObjectEventArgs(new Exception("Renlanix connection broken!"), false, null));
        }

        /// <summary>
        /// Canceles the current Reading or Writing process
        /// </summary>
        public void CancelAsync()
        {
            if (ObexFsm != null)
            {
                DEBUG.WriteLine("#> FTP-Command: CancelAsync");
                ObexFsm.HandleCommand(new ObexCommand(FtpCmdCode.Cancel, null));
            }
        }

        protected void OnExecuteCompleted(AsyncCompletedEventArgs args)
        {
            lock (_locker)
            {
                // Completion is ignored when no operation is pending; the pending operation is
                // cleared only if an ExecuteCompleted handler is attached.
                if (_asyncOp == null)
                    return;

                UnregisterEventsBase();
                EventHandler<AsyncCompletedEventArgs> handler = ExecuteCompleted;

                if (handler != null)
                {
                    _asyncOp.PostOperationCompleted((a) => handler(this, args), null);
                    _asyncOp = null;
                }

                // The result is stored before the event is set, so WaitForCompleted returns these
                // arguments.
                _completedArgs = args;
                _completedEvent.Set();
            }
        }

        protected void OnObexProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lock (_locker)
            {
                if (ProgressChanged == null)
                    return;

                if (_asyncOp == null)
                    return;

                _asyncOp.Post(
                            (a) =>
                            {
                                // Checked again because the posted callback runs later, after
                                // subscribers may have detached.
                                if (ProgressChanged != null)
                                    ProgressChanged(this, e);
                            }, null);
            }
        }

        /// <summary>
        /// Runs on each progress event, whether or not anyone listens to ProgressChanged.
        /// </summary>
        private void ObexDataProgress(object sender, ProgressChangedEventArgs e)
        {
            _TimeoutCounter = 0;
        }

        public async Task<AsyncCompletedEventArgs> WaitForCompleted()
        {
            int delay = 100;
            await Task.Run(() =>
            {
                while (true)
                {
                    if (_TimeoutCounter >= _TimeoutValue)
                    {
                        string msg = $"Response-Timeout in FTPCommand: {_TimeoutCounter} ms";
                        DEBUG.WriteLine(msg);

                        OnExecuteCompleted(new ObjectEventArgs(new TimeoutException(msg), false, null));
                        return;
                    }

                    // For example, 20 consecutive 100 ms waits without completion or progress
                    // reach 2000 and end the command with a TimeoutException; each progress event
                    // restarts the count.
                    if (_completedEvent.WaitOne(delay))
                        break;

                    _TimeoutCounter += delay;
                }
            });

            return _completedArgs;
        }

        protected abstract void RegisterEvents();

        protected abstract void UnregisterEvents();

        #endregion
    }
}
