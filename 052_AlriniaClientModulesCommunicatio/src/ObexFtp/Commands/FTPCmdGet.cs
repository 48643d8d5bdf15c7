/*
 * Runs a single OBEX file download, building the request telegram once at construction with the
 * connection id, the file type and the file name. The base class hands the telegram to the state
 * machine. When the state machine reaches its connected state, the received bytes, if any, become
 * the command's result. When it reaches the aborted state, a cancellation event is raised and the
 * command completes with no data.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands
{
    class FtpCmdGet : FtpCommand
    {
        #region members

        readonly string _filename;

        #endregion

        #region events

        public event EventHandler EvtExecuteCancelled;

        #endregion

        #region ctor

        internal FtpCmdGet(FsmObex obexfsm, string filename)
            : base(obexfsm)
        {
            _filename = filename;
            // The connection id is read from the state machine here, so the telegram keeps the id
            // that was current at construction time.
            Command = new ObexCommand(FtpCmdCode.Get, ObexTelegramBuilder());
        }

        #endregion

        #region method

        private ObxReqTelegram ObexTelegramBuilder()
        {
            var myHeaders = new List<ObexHeader>();

            var conID = new ObexHeader_ConnectionId { Data = ObexFsm.ConnectionId };
            var type = new ObexHeader_Type { Data = "x-obex/file" };
            var name = new ObexHeader_Name { Data = _filename };

            myHeaders.Add(conID);
            myHeaders.Add(type);
            myHeaders.Add(name);

            return new ObxReqFtpGetFinal { OptionalHeaders = myHeaders };
        }

        protected override void RegisterEvents()
        {
            ObexFsm.EvtConnectedStateReached += ObexConnectedStateReached;
            ObexFsm.EvtAbortedStateReached += ObexAbortedStateReached;
            ObexFsm.EvtObexDataProgress += OnObexProgressChanged;
        }

        protected override void UnregisterEvents()
        {
            DEBUG.WriteLine("#> Unregister");

            ObexFsm.EvtAbortedStateReached -= ObexAbortedStateReached;
            ObexFsm.EvtConnectedStateReached -= ObexConnectedStateReached;
            ObexFsm.EvtObexDataProgress -= OnObexProgressChanged;
        }

        private void ObexConnectedStateReached(object source, ObjectEventArgs args)
        {
            DEBUG.WriteLine("Get - ConnectedStateReached");

            // OnExecuteCompleted unsubscribes these handlers again through the base class;
            // removing an already removed handler has no effect.
            UnregisterEvents();

            GetEventArgs getEventArgs = null;

            if (args.Data != null)
            {
                // Data must be a byte array here, otherwise the cast throws; with no data the
                // completion carries a null result.
                getEventArgs = new GetEventArgs((byte[])args.Data);
            }

            OnExecuteCompleted(getEventArgs);
        }

        private void ObexAbortedStateReached(object sender, EventArgs e)
        {
            DEBUG.WriteLine("Get - ObexAbortedStateReached");

            UnregisterEvents();
            // Listeners to the cancel event are notified synchronously, before the completion is
            // posted.
            EvtExecuteCancelled?.Invoke(this, EventArgs.Empty);
            OnExecuteCompleted(new GetEventArgs(null));
        }

        #endregion
    }
}
