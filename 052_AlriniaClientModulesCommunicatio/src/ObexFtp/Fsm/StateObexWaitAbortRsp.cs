/*
 * State entered when a running GET is cancelled. It sends an OBEX abort on entry. Whatever
 * response arrives, it returns the machine to the connected state with completion args marked as
 * cancelled.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using System;
using System.ComponentModel;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm
{
    internal class StateObexWaitAbortRsp : StateObex
    {
        private bool _cancelledByUser;

        public StateObexWaitAbortRsp(FsmObex fsmObex)
            : base(fsmObex)
        {
        }

        internal override void Enter(AsyncCompletedEventArgs enterArgs)
        {
            ObxReqFtpAbort obxRequest = new ObxReqFtpAbort();

            FsmObex.SendToRenlanix(obxRequest);

            // Read when the response arrives, so the completion args report a cancellation.
            _cancelledByUser = true;
        }

        internal override void HandleAc2ObxTelegram(ObxTelegram tel)
        {
            Exception ex = null;
            if (!(tel is ObxRspTelegram))
            {
                ex = new InvalidOperationException("tel has invalid type.");
            }
            ObxRspTelegram rspTelegram = new ObxRspTelegram(tel.RawData);

            // The response code does not change the outcome; a non-success code is only logged
            // after the return to connected. The args carry this state's type as their user state.
            AsyncCompletedEventArgs obxAsyncArgs = new AsyncCompletedEventArgs(ex, _cancelledByUser, typeof(StateObexWaitAbortRsp));
            FsmObex.SetState(typeof(StateObexConnected), obxAsyncArgs);
            _cancelledByUser = false;
            FsmObex.HandleStateReached(new ObexResponse(this, null));

            if (rspTelegram.ResponseCode != ObxResponseCode.Success)
            {
                string message = "StateObexWaitAbortRsp Obex-Response: ";
                message += rspTelegram.ResponseCode.ToString();
                message += " --> back to CONNECTED state";
                DEBUG.WriteLine(message);
            }
        }
    }
}
