/*
 * Handles the connected OBEX state. Entering it reports the connection unless told not to, and
 * each allowed command moves the machine into the state that awaits its reply before the request
 * telegram is sent.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System;
using System.ComponentModel;
using System.Text;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm
{
    using Telegram;

    internal class StateObexConnected : StateObex
    {
        public StateObexConnected(FsmObex fsmObex) : base(fsmObex)
        {
        }

        internal override void Enter(AsyncCompletedEventArgs enterArgs)
        {
            object obxObj;
            
            obxObj = (enterArgs != null)? enterArgs.UserState : null;
            // A Type as UserState makes entry silent, so no connected event is raised; any other
            // payload, such as the byte count from StateObexPerformPut, or no payload at all, is
            // passed on as the event's object.
            if ((obxObj != null) && (obxObj is Type))
            {
                return;
            }
            FsmObex.HandleStateReached(new ObexResponse(this, obxObj));   
        }
        internal override void HandleGuiCommand(ObexCommand obexCmd)
        {
            if ((obexCmd.Command == FtpCmdCode.Dir)
                || (obexCmd.Command == FtpCmdCode.CD)
                || (obexCmd.Command == FtpCmdCode.Disconnect)
                || (obexCmd.Command == FtpCmdCode.Get)
                || (obexCmd.Command == FtpCmdCode.Del))
            {
                   
                ObxReqTelegram obxReqTel = obexCmd.DataObj as ObxReqTelegram;
                // A command whose DataObj is not an ObxReqTelegram is dropped with no state change
                // and no error.
                if (obxReqTel == null)   
                {
                    return;
                }

                // send telegram to renlanix
                if (obexCmd.Command != FtpCmdCode.Disconnect)
                {
                    // Switching first means the reply is handled by the waiting state, even if
                    // AcWriter delivers it before returning.
                    FsmObex.SetState(typeof(StateObexWaitCmdResponse));
                }
                else
                {
                    FsmObex.SetState(typeof(StateObexWaitRspDisconnect));
                }
                FsmObex.SendToRenlanix(obxReqTel);
            }
            else if (obexCmd.Command == FtpCmdCode.Put)
            {
                FsmObex.SetState(typeof(StateObexPerformPut));
                // The same command is handed again to the new state, which builds and sends the
                // first put packet; this relies on the FSM lock being reentrant.
                FsmObex.HandleCommand(obexCmd);
            }
            else
            {
                // Any other command, such as Connect or Cancel, throws.
                StringBuilder sb = new StringBuilder();
                sb.Append("Obex-Command not supported in state CONNECTED.");
                throw new Exception(sb.ToString());
            }              
        }
    }
}
