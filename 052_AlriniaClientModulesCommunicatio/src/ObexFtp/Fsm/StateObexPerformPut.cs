/*
 * Runs a put transfer. The Put command supplies an FtpCmdPut that builds each request packet, and
 * every Continue reply triggers the next packet until Success returns the machine to
 * StateObexConnected. Body data carried in Continue replies is gathered, and the body bytes sent
 * are summed for progress and completion. A Cancel takes effect at the next Continue by moving to
 * StateObexWaitAbortRsp, and any other reply code returns to StateObexConnected.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;
using System.Text;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm
{
    internal class StateObexPerformPut : StateObex
    {
        #region Class Members

        /// <summary>
        /// _arrBody gathers Body data found in Continue replies; _transferredBodyData is the
        /// running total of body bytes sent, used both as progress and as the completion payload.
        /// </summary>
        byte[] _arrBody;
        FtpCmdPut _putCmd;
        int _transferredBodyData;
        /// <summary>
        /// Set by Cancel and read only when the next Continue arrives; no abort telegram is sent
        /// from this state on Cancel.
        /// </summary>
        bool _userCancelled;

        #endregion

        public StateObexPerformPut(FsmObex fsmObex) : base(fsmObex)
        {
            _arrBody = new byte[0];
            _putCmd = null;
            _transferredBodyData = 0;
            _userCancelled = false;
        }

        internal override void HandleGuiCommand(ObexCommand obexCmd)
        {
            if (obexCmd == null)
            {
                throw new ArgumentNullException("obexCmd");
            }

            if (obexCmd.Command == FtpCmdCode.Put)
            {
                // DataObj must be an FtpCmdPut; any other object leaves _putCmd null and the send
                // below throws.
                _putCmd = obexCmd.DataObj as FtpCmdPut;
                this.SendPutTelegram();
            }
            else if (obexCmd.Command == FtpCmdCode.Cancel)
            {
                _userCancelled = true;
            }
            else
            {
                throw new InvalidOperationException(
                    String.Format("{0} not allowed in Obex-State PERFORM_PUT!", obexCmd.Command));
            }
        }

        internal override void HandleAc2ObxTelegram(ObxTelegram tel)
        {
            // Only telegrams whose exact type is ObxRspTelegram are handled; anything else,
            // including subclasses, is ignored.
            if(tel.GetType() == typeof(ObxRspTelegram))
            {
                ObxRspTelegram rspTel = new ObxRspTelegram(tel.RawData);

                switch (rspTel.ResponseCode)
                {
                    case ObxResponseCode.Continue:
                        List<Headers.ObexHeader> options = rspTel.OptionalHeaders;
                        if (options != null)
                        {
                            foreach (Headers.ObexHeader header in options)
                            {
                                if (header.HeaderId == Headers.ObexHeader.ObexHeaderIdEnum.Body)
                                {
                                    // With 10 bytes already held, a 4-byte body grows the buffer
                                    // to 14 bytes and is copied into positions 10 to 13.
                                    int oldLength = _arrBody.Length;
                                    Headers.ObexHeader_Body bodyHeader = (Headers.ObexHeader_Body)header;
                                    Array.Resize(ref _arrBody, oldLength + bodyHeader.Data.Length); 
                                    Array.Copy(bodyHeader.Data, 0, _arrBody, oldLength, bodyHeader.Data.Length);
                                }
                                else if (header.HeaderId == Headers.ObexHeader.ObexHeaderIdEnum.EndOfBody)
                                {
                                    // EndOfBody data is only logged and is not added to _arrBody.
                                    DEBUG.WriteLine("PutTelegram Continue:EndOfBody");
                                }     
                            }
                        }
                        // Cancel is honoured only at this point, so a Success that arrives first
                        // completes the transfer.
                        if (!_userCancelled)
                        {
                            this.SendPutTelegram();
                        }
                        else
                        {
                            FsmObex.SetState(typeof(StateObexWaitAbortRsp));
                        }
                        break;
                    case ObxResponseCode.Success:
                        // The byte total becomes UserState; it is not a Type, so
                        // StateObexConnected.Enter raises the connected event with the total as
                        // the object.
                        AsyncCompletedEventArgs objToCompletion = new AsyncCompletedEventArgs(null, false,
                            _transferredBodyData);

                        FsmObex.SetState(typeof(StateObexConnected), objToCompletion);
                        break;
                    default:
                        // No completion data is passed, so StateObexConnected raises the connected
                        // event with a null object.
                        FsmObex.SetState(typeof(StateObexConnected));
                        StringBuilder sb = new StringBuilder("StateObexPerformPut Obex-Response: ");
                        sb.Append(rspTel.ResponseCode.ToString());
                        sb.Append(" --> back to CONNECTED state");
                        DEBUG.WriteLine(sb.ToString());
                        break;
                }
            }
        }
        
        private void SendPutTelegram()
        {
            ObxReqTelegram reqTel = _putCmd.ObexTelegramBuilder();
            // Only the first body header counts, and ObexHeader_EndOfBody also passes this type
            // check, so the last chunk is summed too.
            foreach (Headers.ObexHeader header in reqTel.OptionalHeaders)
            {
                if (header is Headers.ObexHeader_Body)
                {
                    _transferredBodyData += ((Headers.ObexHeader_Body)header).Data.Length;
                    break;
                }
            }
            // ProgressPercentage carries the cumulative byte count, not a percentage: chunks of
            // 1000, 1000 and 500 bytes report 1000, 2000 and 2500, each raised before its packet
            // is sent.
            OnProgressChanged(this, new ProgressChangedEventArgs(_transferredBodyData, null));
            FsmObex.SendToRenlanix(reqTel);
        }
    }
}
