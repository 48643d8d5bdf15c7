/*
 * Runs the OBEX client state machine. One current state object receives incoming telegrams through
 * AddSerToFsmObxTelegram and commands through HandleCommand, and states send replies through
 * SendToRenlanix, which calls the AcWriter delegate. SetState swaps in a new instance of the given
 * state type, passing it this machine, calls its Enter and moves the progress subscription onto
 * it. States report milestones through HandleStateReached, which maps the state type to the init,
 * connected or aborted event. Most entry points share _locker, and HandleStateReached and the
 * progress relay raise their events while holding it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands;
using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm
{
    public sealed class FsmObex
    {
        #region Properties
        /// <summary>
        /// returns true if FSM has reached the connected Status
        /// </summary>
        public bool IsConnected
        {
            get
            {
                lock (_locker)
                {
                    // Reads the current state under the lock; only these four state types count as
                    // connected, and any other, including init, gives false.
                    if ( (_mActiveState is StateObexConnected)
                        || (_mActiveState is StateObexPerformPut)
                        || (_mActiveState is StateObexWaitCmdResponse)
                        || (_mActiveState is StateObexWaitAbortRsp) )
                    {
                        return true;
                    }
                    else 
                    {
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Only the setter is public, so outside code can assign this value but only this assembly
        /// can read it.
        /// </summary>
        public ushort ApplicatioMaxPacketLength { internal get; set; }

        #endregion

        #region Internal Properties

        internal uint ConnectionId { get; set; }

        internal ushort ActiveConnectionMaxPacketLength { get; set; }

        internal List<string> CurrentWorkingDirectory { get; private set; }
        #endregion

        #region Events
        /// <summary>
        /// eventhandler to signal errors or statuschanges
        /// in the finitestatemachine.
        /// e.g. errors, continue succes, connected, aboort, disconnect,.....
        /// </summary>
        public event EventHandler EvtInitStateReached;
        public event EventHandler EvtAbortedStateReached;
        /// <summary>
        /// A public delegate field rather than an event, so outside code can also invoke or replace
        /// it; ResetFSM sets it to null.
        /// </summary>
        public EventHandler<ObjectEventArgs> EvtConnectedStateReached;
        public event EventHandler<IsActiveEventArgs> RenlanixIsActiveChanged;
        public EventHandler<ProgressChangedEventArgs> EvtObexDataProgress;
        #endregion

        #region Delegates
        // AC=Renlanix
        public AcWriteRequestDel AcWriter = null;
        #endregion

        #region State Soll Status
        /// <summary>
        /// The single current state: SetState, ResetFSM and OnRenlanixIsActiveChanged replace it,
        /// and every incoming telegram and command is handed to it.
        /// </summary>
        private StateObex _mActiveState;
        #endregion
        /// <summary>
        /// internal eventhandler called form several states
        /// </summary>
        /// <param name="obxResp"></param>
        internal void HandleStateReached(ObexResponse obxResp)
        {
            // Handlers run while _locker is held, so handlers on other threads that call into this
            // machine wait until the event returns. Monitor locks are reentrant, so handlers on
            // the same thread may call back in.
            lock (_locker)
            {
                // Only these three state types raise an event; any other state passed in is
                // ignored.
                if (obxResp.State is StateObexInit)
                {
                    // notify ERROR,INIT_REACHED state
                    if (EvtInitStateReached != null)
                    {
                        EvtInitStateReached(obxResp.State, EventArgs.Empty);
                    }
                }
                else if (obxResp.State is StateObexConnected)
                {
                    // notify CONNECTED state reached
                    if (EvtConnectedStateReached != null)
                    {
                        EvtConnectedStateReached(obxResp.State, new ObjectEventArgs(obxResp.ObexObject));
                    }
                }
                else if (obxResp.State is StateObexWaitAbortRsp)
                {
                    // notify ABORT state reached
                    if (EvtAbortedStateReached != null)
                    {
                        EvtAbortedStateReached(obxResp.State, new ObjectEventArgs(obxResp.ObexObject));
                    }
                }
            }
        }

        #region MultiThread Sync
        private readonly Object _locker = new Object();
        #endregion

        public FsmObex()
        {
            ResetFSM();
        }

        /// <summary>
        /// Clears the subscribers of most events, so callers must subscribe again after a reset.
        /// RenlanixIsActiveChanged is kept.
        /// </summary>
        public void ResetFSM()
        {
            // The init state is created directly, so unlike SetState its Enter is not called and
            // no progress handler is attached. This method does not take _locker.
            _mActiveState = new StateObexInit(this);
            ConnectionId = 0;
            CurrentWorkingDirectory = new List<string>();
            EvtObexDataProgress = null;
            EvtInitStateReached = null;
            EvtConnectedStateReached = null;
            EvtAbortedStateReached = null;
        }

        #region State Machine Method
        public void SetState(Type state)
        {
            SetState(state,null);
        }
        internal void SetState(Type newState,AsyncCompletedEventArgs completionArgs)
        {
            lock (_locker)
            {
                DEBUG.WriteLine(newState.Name);
                // unregister progress event
                if ( _mActiveState != null )
                {
                    // The old state is detached before it is replaced, so progress it reports
                    // later no longer reaches EvtObexDataProgress.
                    _mActiveState._evtTransferProgress -= OnObexStateProgressEvent;
                }

                // newState must derive from StateObex and have a constructor taking FsmObex, or
                // Activator or the cast throws. In that case the old state stays current but is
                // already detached from progress.
                _mActiveState = (StateObex)Activator.CreateInstance(newState, this);
                // Enter runs before the progress handler is attached, so progress raised during
                // Enter is not relayed.
                _mActiveState.Enter(completionArgs);

                // register progress event
                _mActiveState._evtTransferProgress += OnObexStateProgressEvent;
            }
        }
        #endregion

        #region Access Methods
        public void AddSerToFsmObxTelegram(ObxTelegram tel)
        {
            lock (_locker)
            {
                // Whichever state is current handles the telegram; any call it makes back into
                // this machine on the same thread passes the reentrant lock.
                _mActiveState.HandleAc2ObxTelegram(tel);
            }  
        }
        internal void SendToRenlanix(ObxTelegram tel)
        {
            lock (_locker)
            {
                // AcWriter is null until it is assigned, so it must be set before any state sends,
                // or this call throws NullReferenceException.
                AcWriter(tel);
            }
        }
        internal void HandleCommand(ObexCommand obexCmd)
        {
            lock (_locker)
            {
                _mActiveState.HandleGuiCommand(obexCmd);
            }
        }
        #endregion

        #region EventHandler
        private void OnObexStateProgressEvent(Object sender, ProgressChangedEventArgs args)
        {
            lock (_locker)
            {
                if (EvtObexDataProgress != null)
                {
                    EvtObexDataProgress(sender, args);
                }
            }
        }
        /// <summary>
        /// Resets state under _locker but without clearing event subscribers, unlike
        /// ResetFSM.
        /// </summary>
        public void OnRenlanixIsActiveChanged(Object sender, IsActiveEventArgs args)
        {
            // notify done
            if (RenlanixIsActiveChanged != null)
            {
                // Raised before the lock is taken, so subscribers run outside it and still see the
                // state from before the reset.
                this.RenlanixIsActiveChanged(sender, args);
            }

            lock (_locker)
            {
                // As in ResetFSM, the init state is created without Enter and without attaching
                // the progress handler.
                _mActiveState = new StateObexInit(this);
                ConnectionId = 0;
                CurrentWorkingDirectory = new List<string>();
            }
        }
        #endregion

    }
}
