/*
 * Waits for the disconnect reply and returns to init on any response telegram, whatever its code.
 * A telegram of any other exact type throws.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm
{
    internal class StateObexWaitRspDisconnect : StateObex
    {
        public StateObexWaitRspDisconnect(FsmObex fsmObex)
            : base(fsmObex)
        {
        }

        internal override void HandleAc2ObxTelegram(ObxTelegram tel)
        {
            if (tel.GetType() != typeof(ObxRspTelegram))
            {
                throw new InvalidOperationException("tel has invalid type.");
            }

            FsmObex.SetState(typeof(StateObexInit));
        }
    }
}
