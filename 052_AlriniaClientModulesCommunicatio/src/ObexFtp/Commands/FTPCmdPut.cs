/*
 * Uploads a stream to the remote side as an OBEX PUT, one packet for each call of
 * ObexTelegramBuilder, sized to fit the connection's maximum packet length. The first packet,
 * recognised by the stream still being at position 0, also carries the connection id, type and
 * name headers. A short read marks the last slice, which is sent as end-of-body in a final
 * request. The state machine's events complete the command: reaching the connected state finishes
 * it, and reaching the aborted state finishes it as cancelled or failed.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using System;
using System.IO;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;
using System.Collections.Generic;
using System.ComponentModel;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands
{
    class FtpCmdPut : FtpCommand
    {
        #region properties

        public Stream PutStream { get; private set; }

        string DestinationFilename { get; set; }

        #endregion

        /// <summary>
        /// The state machine is required here; the stream and file name are checked only when a
        /// telegram is built.
        /// </summary>
        internal FtpCmdPut(FsmObex obexfsm, Stream sourceStream, string destinationFilename)
            : base(obexfsm)
        {
            if (obexfsm == null)
                throw new ArgumentNullException("obexfsm");

            PutStream = sourceStream;
            DestinationFilename = destinationFilename;
            PutStream = sourceStream;

            Command = new ObexCommand(FtpCmdCode.Put, this);
        }

        #region method 

        /// <summary>
        /// Each call consumes the next slice of PutStream, so calls must come in packet order and
        /// nothing else may read the stream in between.
        /// </summary>
        public ObxReqTelegram ObexTelegramBuilder()
        {
            if (PutStream == null)
                throw new InvalidOperationException("Source Stream is NULL.");
            if (DestinationFilename == null)
                throw new InvalidOperationException("DestinationFilename is NULL.");

            var myHeaders = new List<ObexHeader>();

            // Position 0 means nothing has been sent yet, so only the first packet names the
            // target; a stream handed over at any other position gets no naming headers.
            if (PutStream.Position == 0)
            {
                var conID = new ObexHeader_ConnectionId { Data = ObexFsm.ConnectionId };
                myHeaders.Add(conID);
                var type = new ObexHeader_Type { Data = "x-obex/file" };
                myHeaders.Add(type);
                var name = new ObexHeader_Name { Data = DestinationFilename };
                myHeaders.Add(name);
            }

            var telegram = new ObxReqFtpPut { OptionalHeaders = myHeaders };

            // Falls back to 255 bytes when the connection reported no positive maximum packet
            // length.
            int mtu = 255;

            if (ObexFsm.ActiveConnectionMaxPacketLength > 0)
                mtu = ObexFsm.ActiveConnectionMaxPacketLength;

            // The telegram built above measures the header overhead, and the slice fills the rest
            // of the packet; with an mtu of 255 and 40 bytes of overhead, the slice is 215 bytes.
            int tempdatelänge = mtu - telegram.PacketLength - telegram.MinLength;
            byte[] tempdate = new byte[tempdatelänge];

            int n = 0; // temporaery var for data to read from source stream
            if (PutStream != null)
            {
                try
                {
                    int r;
                    // Read may return fewer bytes than requested, so it loops until the slice is
                    // full or the stream signals its end by returning 0.
                    while (n < tempdatelänge && (r = PutStream.Read(tempdate, n, tempdatelänge - n)) > 0)
                        n += r;
                }
                catch (IOException exc)
                {
                    DEBUG.WriteLine("ObexPut - " + exc.Message);
                    // A read failure is passed on to the caller instead of ending the transfer.
                    throw;
                }
            }
            // A partly filled slice means the stream has ended: 300 bytes with a 215-byte slice
            // give a 215-byte body, then an 85-byte end-of-body. An exact multiple ends with an
            // empty end-of-body on the extra call.
            if (tempdate.Length > n)
            {
                var endofdate = new byte[n];
                Array.Copy(tempdate, 0, endofdate, 0, n);
                var endofbody = new ObexHeader_EndOfBody { Data = endofdate };
                myHeaders.Add(endofbody);
                return new ObxReqFtpPutFinal { OptionalHeaders = myHeaders };
            }
            else
            {
                var body = new ObexHeader_Body { Data = tempdate };
                myHeaders.Add(body);
                return new ObxReqFtpPut { OptionalHeaders = myHeaders };
            }
        }

        /// <summary>
        /// UnregisterEvents removes the same three handlers, so the two lists must change together.
        /// </summary>
        protected override void RegisterEvents()
        {
            ObexFsm.EvtConnectedStateReached += OnObexStateReached;
            ObexFsm.EvtAbortedStateReached += OnStateAbortedReached;
            ObexFsm.EvtObexDataProgress += OnObexProgressChanged;
        }

        protected override void UnregisterEvents()
        {
            ObexFsm.EvtConnectedStateReached -= OnObexStateReached;
            ObexFsm.EvtAbortedStateReached -= OnStateAbortedReached;
            ObexFsm.EvtObexDataProgress -= OnObexProgressChanged;
        }

        /// <summary>
        /// Only a connected-state source finishes the command; events from other sources are
        /// ignored.
        /// </summary>
        private void OnObexStateReached(object source, ObjectEventArgs args)
        {
            if (source is StateObexConnected)
            {
                OnExecuteCompleted(args);
                return;
            }
        }

        private void OnStateAbortedReached(object sender, EventArgs e)
        {
            bool cancelled = false;
            Exception error = null;

            // Only an abort that is waiting for its response counts as cancellation; any other
            // sender completes the command with an error.
            if (sender is StateObexWaitAbortRsp)
            {
                cancelled = true; // abort generated from cancel async method
            }
            else
            {
                error = new InvalidOperationException("FtpCmdPut: Obex-State must be WaitAbortRsp!");
            }
            OnExecuteCompleted(new AsyncCompletedEventArgs(error, cancelled, null));
        }

        #endregion
    }
}
