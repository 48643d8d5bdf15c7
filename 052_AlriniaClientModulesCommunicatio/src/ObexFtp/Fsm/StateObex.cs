/*
 * Base for the machine's states: each keeps the FsmObex that created it, and the virtual handlers
 * do nothing, so a state ignores any input it does not override. OnProgressChanged raises
 * _evtTransferProgress, which FsmObex.SetState subscribes to while the state is active.
 */
using System;
using System.ComponentModel;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm
{
    internal abstract class StateObex
    {
        #region Properties

        public FsmObex FsmObex { get; private set; }

        #endregion

        #region Events

        internal EventHandler<ProgressChangedEventArgs> _evtTransferProgress; 

        #endregion

        public StateObex(FsmObex fsmObex)
        {
            FsmObex = fsmObex;
        }

        #region Virtual Methods

        internal virtual void HandleAc2ObxTelegram(ObxTelegram tel)
        {
        }

        internal virtual void HandleGuiCommand(ObexCommand obexCmd)
        {
        }

        /// <summary>
        /// Called by FsmObex.SetState right after construction, with the transition's completion
        /// data, which may be null.
        /// </summary>
        internal virtual void Enter(AsyncCompletedEventArgs enterArgs)
        {
        }

        internal virtual void OnProgressChanged(Object sender, ProgressChangedEventArgs args)
        {
            // refer event to FSM
            if (_evtTransferProgress != null)
            {
                _evtTransferProgress(sender, args);
            }
        }

        #endregion

    }
}
