using FtpCmdCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.FtpCmdCode;
using System;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Telegram;

namespace Alrinia.Common.Service.Renlanix.Ftp.Commands
{
    /// <summary>
    /// Ends the session, and only reaching the init state completes it. No abort event is watched
    /// here, so other outcomes end only through the base class's connection-lost handler or are
    /// caught by the wait timeout.
    /// </summary>
    internal class FtpCmdDisconnect : FtpCommand
    {
        internal FtpCmdDisconnect(FsmObex obexfsm)
            : base(obexfsm)
        {
            Command = new ObexCommand(FtpCmdCode.Disconnect, ObexTelegramBuilder());
        }

        private static ObxReqTelegram ObexTelegramBuilder()
        {
            return new ObxReqFtpDisconnect();
        }

        protected override void RegisterEvents()
        {
            ObexFsm.EvtInitStateReached += ObexInitStateReached;
        }

        protected override void UnregisterEvents()
        {
            ObexFsm.EvtInitStateReached -= ObexInitStateReached;
        }

        /// <summary>
        /// Handles the Obex Event <see cref="FsmObex.EvtInitStateReached"/>.
        /// </summary>
        /// <param name="source">Source of the event.</param>
        /// <param name="args">Eventarguments.</param>
        private void ObexInitStateReached(Object source, EventArgs args)
        {
            DEBUG.WriteLine("Disconnect - StateReached");
            // Der Status InitDone ist wartender Status! Erreicht der Controller diesen wird als Erfolg reported!
            OnExecuteCompleted(new ObjectEventArgs(null));
        }
    }
}
