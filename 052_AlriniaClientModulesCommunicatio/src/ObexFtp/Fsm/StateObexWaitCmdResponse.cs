/*
 * State that collects a multi-packet GET reply. Each Continue response adds its Body and EndOfBody
 * bytes to a running buffer and sends the next GET request. A Success response adds the final
 * bytes and hands the whole buffer to the connected state. Any other code returns to connected
 * with an error. A Cancel command from the GUI only sets a flag, which takes effect at the next
 * Continue response by switching to the abort state.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm
{
    internal class StateObexWaitCmdResponse : StateObex
    {
        /// <summary>
        /// Bytes of every body header received so far; its count is the cumulative progress value.
        /// </summary>
        private readonly List<byte> _arrBody;
        private bool _userCancelled;

        public StateObexWaitCmdResponse(FsmObex fsmObex)
            : base(fsmObex)
        {
            _arrBody = new List<byte>();
            _userCancelled = false;
        }

        internal override void HandleGuiCommand(ObexCommand obexCmd)
        {
            if (obexCmd == null)
            {
                throw new ArgumentNullException("obexCmd");
            }
            // Other GUI commands are ignored while a response is pending.
            if (obexCmd.Command == FtpCmdCode.Cancel)
            {
                _userCancelled = true;
            }
        }

        internal override void HandleAc2ObxTelegram(ObxTelegram tel)
        {
            if (!(tel is ObxRspTelegram))
            {
                throw new InvalidOperationException("tel has invalid type.");
            }
            ObxRspTelegram rspTelegram = new ObxRspTelegram(tel.RawData);

            switch (rspTelegram.ResponseCode)
            {
                case ObxResponseCode.Continue:
                    //Datenpaket senden, weil bei vorhandenem "Body"-Header die Übertragung fortgesetzt werden muss.
                    List<ObexHeader> optHeaders = rspTelegram.OptionalHeaders;
                    // Holds only this packet's bytes, which the progress event passes alongside
                    // the running total. For example, 1000 earlier bytes plus a 500-byte body
                    // report 1500 with a 500-byte array.
                    List<byte> byteList = new List<byte>();
                    foreach (ObexHeader optHeader in optHeaders)
                    {
                        if (optHeader.HeaderId == ObexHeader.ObexHeaderIdEnum.Body)
                        {
                            _arrBody.AddRange(((ObexHeader_Body)optHeader).Data);
                            byteList.AddRange(((ObexHeader_Body)optHeader).Data);
                        }
                        else if (optHeader.HeaderId == ObexHeader.ObexHeaderIdEnum.EndOfBody)
                        {
                            _arrBody.AddRange(((ObexHeader_EndOfBody)optHeader).Data);
                            byteList.AddRange(((ObexHeader_EndOfBody)optHeader).Data);
                        }
                    }
                    // Cancellation takes effect only here, between packets. Entering the abort
                    // state sends the abort request, so no further GET is sent.
                    if (!_userCancelled)
                    {
                        ObxReqFtpGetFinal getFinalCmd = new ObxReqFtpGetFinal();
                        FsmObex.SendToRenlanix(getFinalCmd);
                        // send progress info
                        OnProgressChanged(this, new ProgressChangedEventArgs(_arrBody.Count, byteList.ToArray()));
                    }
                    else
                    {
                        // user cancelled GET with GUI command Cancel
                        FsmObex.SetState(typeof(StateObexWaitAbortRsp));
                    }
                    break;

                case ObxResponseCode.Success:
                    optHeaders = rspTelegram.OptionalHeaders;
                    byte[] arrData = null;
                    // Data and progress are produced only once body bytes exist. A success with no
                    // body leaves arrData null, and that null becomes the completion user state.
                    if (optHeaders != null)
                    {
                        foreach (ObexHeader optHeader in optHeaders)
                        {
                            ObexHeader_EndOfBody emptyBodyHeader = null;
                            if (optHeader.HeaderId == ObexHeader.ObexHeaderIdEnum.EndOfBody)
                            {
                                emptyBodyHeader = (ObexHeader_EndOfBody)optHeader;
                                _arrBody.AddRange(emptyBodyHeader.Data);
                            }
                            // This check runs for every header, so the progress event can fire
                            // once per header. Only the pass for the EndOfBody header carries
                            // packet bytes.
                            if (_arrBody.Count > 0)
                            {
                                arrData = _arrBody.ToArray();
                                //send progress info
                                OnProgressChanged(this, new ProgressChangedEventArgs(_arrBody.Count, (emptyBodyHeader != null ? emptyBodyHeader.Data : null)));
                            }
                        }
                    }
                    AsyncCompletedEventArgs obxAsyncArgs = new AsyncCompletedEventArgs(null, false, arrData);
                    FsmObex.SetState(typeof(StateObexConnected), obxAsyncArgs);
                    break;

                //Alles andere: Fehlerbehandlung
                default:
                    DEBUG.WriteLine(string.Format("WaitCmdResponse_default: response={0}", rspTelegram.ResponseCode), System.Diagnostics.TraceLevel.Info);
                    // Any code other than Continue or Success ends the transfer with an
                    // ObexInvalidResponseException that carries the code.
                    obxAsyncArgs = new AsyncCompletedEventArgs(new ObexInvalidResponseException(rspTelegram.ResponseCode), false, null);
                    FsmObex.SetState(typeof(StateObexConnected), obxAsyncArgs);
                    break;
            }
        }
    }
}
