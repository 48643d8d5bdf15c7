/*
 * Requests the current folder's listing with a single final GET that carries the session's
 * connection id and the x-obex/folder-listing type. The connected-state event completes the
 * command with its args unchanged, and CommandManager reads the listing bytes from their Data. An
 * abort produces an error result instead.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands
{
    internal class FtpCmdDIR : FtpCommand
    {
        internal FtpCmdDIR(FsmObex obexfsm)
            : base(obexfsm)
        {
            Command = new ObexCommand(FtpCmdCode.Dir, ObexTelegramBuilder());
        }

        private ObxReqTelegram ObexTelegramBuilder()
        {
            List<ObexHeader> optionalHeadersList = new List<ObexHeader>();

            ObexHeader_ConnectionId conIdHeader;
            // The connection id is read when the command is constructed, so the command has to be
            // created after a connect has stored it.
            conIdHeader = new ObexHeader_ConnectionId {Data = ObexFsm.ConnectionId};
            ObexHeader_Type typeHeader;
            typeHeader = new ObexHeader_Type {Data = "x-obex/folder-listing"};

            optionalHeadersList.Add(conIdHeader);
            optionalHeadersList.Add(typeHeader);

            return new ObxReqFtpGetFinal() { OptionalHeaders = optionalHeadersList };
        }


        protected override void RegisterEvents()
        {
            ObexFsm.EvtConnectedStateReached += ObexConnectedStateReached;
            ObexFsm.EvtAbortedStateReached += ObexAbortedStateReached;
        }

        protected override void UnregisterEvents()
        {
            ObexFsm.EvtAbortedStateReached -= ObexAbortedStateReached;
            ObexFsm.EvtConnectedStateReached -= ObexConnectedStateReached;
        }

        #region event handling
        protected void ObexConnectedStateReached(object source, ObjectEventArgs args)
        {
            DEBUG.WriteLine("DIR - StateReached");
            // Unlike CD and Del, this handler does not check which state raised the event.
            OnExecuteCompleted(args);
        }

        private void ObexAbortedStateReached(object sender, System.EventArgs e)
        {
            OnExecuteCompleted(new ObjectEventArgs(new System.Exception("Obex Get Dirlisting aborted!"), false, null));
        }
        #endregion
    }
}
