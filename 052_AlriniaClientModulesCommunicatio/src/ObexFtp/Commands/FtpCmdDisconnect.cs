/*
 * Ends the OBEX session with a disconnect request. The command completes when the state machine
 * returns to its init state, with a result that carries no data and no error.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands
{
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
            // Only the init event is watched, so no abort event ends this command.
            ObexFsm.EvtInitStateReached += ObexInitStateReached;
        }

        protected override void UnregisterEvents()
        {
            ObexFsm.EvtInitStateReached -= ObexInitStateReached;
        }

        private void ObexInitStateReached(object source, System.EventArgs args)
        {
            DEBUG.WriteLine("Disconnect - StateReached");
            OnExecuteCompleted(new ObjectEventArgs(null));
        }
    }
}
