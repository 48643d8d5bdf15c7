/*
 * Handles the unconnected state. Entering it raises the init event, Cancel is ignored, and only
 * Connect carrying an ObxReqTelegram is accepted; that moves the machine to
 * StateObexWaitRspConnect and sends the request.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System;
using System.ComponentModel;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm
{
    internal class StateObexInit : StateObex
    {
        public StateObexInit(FsmObex fsmObex) : base(fsmObex)
        {
        }

        internal override void Enter(AsyncCompletedEventArgs enterArgs)
        {
            FsmObex.HandleStateReached(new ObexResponse(this,null));
        }
        internal override void HandleGuiCommand(ObexCommand obexCmd)
        {
            if (obexCmd.Command == FtpCmdCode.Cancel)
            {
                // ignore ABORT if we are not connected
                return;
            }
            else if (obexCmd.Command != FtpCmdCode.Connect)
            {
                // Every other command throws, so callers must connect first.
                throw new InvalidOperationException(
                    String.Format("{0} not allowed in Obex-State INIT!", obexCmd.Command));
            }
            // get the command telegram
            ObxReqTelegram obxConnectReqTel = obexCmd.DataObj as ObxReqTelegram;
            if (obxConnectReqTel == null)
            {
                throw new ArgumentOutOfRangeException("obexCmd",
                    "Invalid Obex-Telegram-Type!");
            }
            // send telegram to renlanix
            FsmObex.SetState(typeof(StateObexWaitRspConnect));
            // The state was switched before this send, so the connect reply is handled by
            // StateObexWaitRspConnect.
            FsmObex.SendToRenlanix(obxConnectReqTel);
        }
    }
}
