/*
 * Deletes a remote file by sending a final OBEX PUT that carries the connection id and the file
 * name but no body, which OBEX treats as a delete. The telegram is built once in the constructor.
 * Completion is reported when StateObexConnected raises the connected event, or with an exception
 * when the FSM aborts.
 */
using FtpCmdCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.FtpCmdCode;
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;
using Alrinia.Common.Service.Renlanix.Ftp.Telegram;

namespace Alrinia.Common.Service.Renlanix.Ftp.Commands
{
    internal class FtpCmdDel : FtpCommand
    {
        private String DestinationFilename { get; set; }

        /// <summary>
        /// Throws ArgumentNullException for a missing FSM. The filename is stored before
        /// ObexTelegramBuilder runs because the builder reads it, so a null filename also fails
        /// here, with InvalidOperationException.
        /// </summary>
        internal FtpCmdDel(FsmObex obexfsm, String filename)
            : base(obexfsm)
        {
            if (obexfsm == null)
            {
                throw new ArgumentNullException("obexfsm");
            }
            DestinationFilename = filename;
            Command = new ObexCommand(FtpCmdCode.Del, ObexTelegramBuilder());
        }

        public ObxReqTelegram ObexTelegramBuilder()
        {
            if (DestinationFilename == null)
            {
                throw new InvalidOperationException("DestinationFilename is NULL.");
            }
            var optionalHeaders = new List<ObexHeader>();

            // ConnectionId comes before Name, and no Body or EndOfBody header is added, which is
            // what makes this PUT a delete.
            var connectionId = new ObexHeader_ConnectionId {Data = ObexFsm.ConnectionId};
            optionalHeaders.Add(connectionId);

            var targetFile = new ObexHeader_Name {Data = DestinationFilename};
            optionalHeaders.Add(targetFile);

            return new ObxReqFtpPutFinal {OptionalHeaders = optionalHeaders};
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

        /// <summary>
        /// Connected events from other sources are ignored, so the command stays pending until
        /// StateObexConnected raises one.
        /// </summary>
        private void ObexConnectedStateReached(Object source, ObjectEventArgs args)
        {
            if (source is StateObexConnected)
            {
                OnExecuteCompleted(args);
            }
        }

        private void ObexAbortedStateReached(object sender, EventArgs e)
        {
            OnExecuteCompleted(new ObjectEventArgs(new Exception("Obex Delete aborted!"), false, null));
        }
    }
}
