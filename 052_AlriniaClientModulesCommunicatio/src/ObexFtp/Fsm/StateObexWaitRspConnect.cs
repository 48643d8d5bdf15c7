/*
 * State that waits for the device's answer to a connect request. On success it fixes the session's
 * packet length, picks up a connection id if one was sent, and moves to connected. Any other code
 * sends the machine back to init, which FtpCmdConnect reports as a failed connect.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm
{
    internal class StateObexWaitRspConnect : StateObex
    {
        public StateObexWaitRspConnect(FsmObex fsmObex)
            : base(fsmObex)
        {
        }

        internal override void HandleAc2ObxTelegram(ObxTelegram tel)
        {
            // The check is on the exact type, so a subclass of ObxRspTelegram is rejected too.
            if (tel.GetType() != typeof(ObxRspTelegram))
            {
                throw new InvalidOperationException("Telegram has invalid type.");
            }

            ObxRspFtpConnect rspFtpConnect = new ObxRspFtpConnect(tel.RawData);

            if (rspFtpConnect.ResponseCode == ObxResponseCode.Success)
            {
                //Übernehmen der von Renlanix-Gerät offerierten max. OBEX-Packetsize
                //Die offerierte Paketgröße kann kleiner sein als die von der Applikation offerierte
                FsmObex.ActiveConnectionMaxPacketLength = Math.Min(FsmObex.ApplicatioMaxPacketLength, rspFtpConnect.MaxObexPacketLength);
                
                //ConnectionId mitnehmen wenn vorhanden (nicht zwingend ist eine solche ausgepackt)
                foreach (ObexHeader optHeader in rspFtpConnect.OptionalHeaders)
                {
                    if (optHeader.HeaderId == ObexHeader.ObexHeaderIdEnum.ConnectionId)
                    {
                        // When no ConnectionId header arrives, the previously stored id is left
                        // unchanged.
                        FsmObex.ConnectionId = ((ObexHeader_ConnectionId)optHeader).Data;
                    }
                }

                FsmObex.SetState(typeof(StateObexConnected));
            }
            //Ansonsten: Wieder zurück zu INIT!!!
            else
            {
                FsmObex.SetState(typeof(StateObexInit));
                string message = "StateObexWaitRspConnect Obex-Response: ";
                message += rspFtpConnect.ResponseCode.ToString();
                message += " --> back to INIT state";
                DEBUG.WriteLine(message);
            }
        }
    }
}
