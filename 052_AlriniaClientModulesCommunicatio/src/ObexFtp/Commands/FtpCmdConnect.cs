/*
 * Opens an OBEX session by sending a connect request that offers the application's maximum packet
 * length. The command completes when the state machine reports the connected state, or when it
 * falls back to init, which counts as failure.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands
{
    internal class FtpCmdConnect : FtpCommand
    {
        public FtpCmdConnect(FsmObex obexfsm)
            : base(obexfsm)
        {
            Command = new ObexCommand(FtpCmdCode.Connect, ObexTelegramBuilder());
        }

        private ObxReqTelegram ObexTelegramBuilder()
        {
            return new ObxReqFtpConnect(ObexFsm.ApplicatioMaxPacketLength);
        }

        protected override void RegisterEvents()
        {
            ObexFsm.EvtConnectedStateReached += ObexConnectedStateReached;
            ObexFsm.EvtInitStateReached += ObexInitStateReached;
        }

        protected override void UnregisterEvents()
        {
            ObexFsm.EvtInitStateReached -= ObexInitStateReached;
            ObexFsm.EvtConnectedStateReached -= ObexConnectedStateReached;
        }

        private void ObexInitStateReached(object sender, System.EventArgs e)
        {
            DEBUG.WriteLine("FtpCommandConnect: Init - StateReached");
            // Reaching init during a connect means the device did not answer with success, so the
            // result carries an error.
            OnExecuteCompleted(new ObjectEventArgs(new System.Exception("Obex Connect aborted!"), false, null));
        }

        private void ObexConnectedStateReached(object source, ObjectEventArgs args)
        {
            DEBUG.WriteLine("FtpCommandConnect: Connect - StateReached");
            // A new session starts at the server root, so the tracked path is reset before
            // completion is reported.
            ObexFsm.CurrentWorkingDirectory.Clear();
            OnExecuteCompleted(args);
        }
    }
}
