/*
 * Deletes a named file on the device by sending a final PUT that carries the connection id and the
 * file name but no body, which OBEX treats as a delete. The request is built in the constructor.
 * After ExecuteAsync, a connected-state event from a StateObexConnected instance completes the
 * command, and an abort completes it with an error.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands
{
    internal class FtpCmdDel : FtpCommand
    {
        private string DestinationFilename { get; set; }

        internal FtpCmdDel(FsmObex obexfsm, string filename)
            : base(obexfsm)
        {
            if (obexfsm == null)
            {
                throw new ArgumentNullException("obexfsm");
            }
            DestinationFilename = filename;
            Command = new ObexCommand(FtpCmdCode.Del, ObexTelegramBuilder());
        }

        /// <summary>
        /// Throws when no file name was given. Because the constructor builds the telegram right
        /// away, this throw surfaces from the constructor. The headers are ordered connection id
        /// first, then name.
        /// </summary>
        public ObxReqTelegram ObexTelegramBuilder()
        {
            if (DestinationFilename == null)
            {
                throw new InvalidOperationException("DestinationFilename is NULL.");
            }
            List<ObexHeader> optionalHeadersList = new List<ObexHeader>();

            ObexHeader_ConnectionId conIdHeader = new ObexHeader_ConnectionId()
                                                      {
                                                          Data = ObexFsm.ConnectionId
                                                      };
            optionalHeadersList.Add(conIdHeader);
            ObexHeader_Name nameHeader = new ObexHeader_Name() { Data = DestinationFilename };
            optionalHeadersList.Add(nameHeader);

            return new ObxReqFtpPutFinal() { OptionalHeaders = optionalHeadersList };
        }

        protected override void RegisterEvents()
        {
            ObexFsm.EvtConnectedStateReached += ObexConnectedStateReached;
            ObexFsm.EvtAbortedStateReached += ObexAbortedStateReached;
        }

        protected override void UnregisterEvents()
        {
            ObexFsm.EvtAbortedStateReached -= ObexAbortedStateReached;
            ObexFsm.EvtConnectedStateReached -= ObexConnectedStateReached;
        }

        private void ObexConnectedStateReached(object source, ObjectEventArgs args)
        {
            // Events from any other source are ignored, and the command keeps waiting.
            if (source is StateObexConnected)
            {
                OnExecuteCompleted(args);
            }
        }

        private void ObexAbortedStateReached(object sender, System.EventArgs e)
        {
            // An abort is reported as an error result that is not marked cancelled.
            OnExecuteCompleted(new ObjectEventArgs(new System.Exception("Obex Delete aborted!"), false, null));
        }
    }
}
