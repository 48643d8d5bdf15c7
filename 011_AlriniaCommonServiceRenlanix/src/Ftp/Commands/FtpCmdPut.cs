/*
 * Uploads a stream to a remote file as a series of OBEX PUT packets. The command receives the
 * instance itself, and each call to ObexTelegramBuilder builds the next packet from the stream's
 * current position. The first packet carries the connection id, type and name headers, and later
 * ones carry only data. A buffer that cannot be filled ends the upload as a final PUT with an
 * EndOfBody header. An abort is reported as cancelled or as an error depending on which state
 * raised it.
 */
using FtpCmdCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.FtpCmdCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Headers;
using Alrinia.Common.Service.Renlanix.Ftp.Telegram;

namespace Alrinia.Common.Service.Renlanix.Ftp.Commands
{
    internal class FtpCmdPut : FtpCommand
    {
        public Stream PutStream { get; private set; }
        private String DestinationFilename { get; set; }

        /// <summary>
        ///     Initialisiert eine neue Instanz von <see cref="FtpCmdPut" />.
        /// </summary>
        /// <param name="obexfsm">Verbindung zum ObexController</param>
        /// <param name="sourceStream">zu sendender Stream</param>
        /// <param name="destinationFilename"></param>
        internal FtpCmdPut(FsmObex obexfsm, Stream sourceStream, String destinationFilename)
            : base(obexfsm)
        {
            
            if (obexfsm == null) {
                throw new ArgumentNullException("obexfsm");
            }
            PutStream = sourceStream;
            DestinationFilename = destinationFilename;
            PutStream = sourceStream;
            Command = new ObexCommand(FtpCmdCode.Put, this);
        }


        /// <summary>
        /// Needs both the stream and the filename, and either being null throws
        /// InvalidOperationException. The stream must support Position, which decides whether this
        /// is the first packet.
        /// </summary>
        public ObxReqTelegram ObexTelegramBuilder()
        {
            if (PutStream == null)
            {
                throw new InvalidOperationException("Source Stream is NULL.");
            }
            if (DestinationFilename == null)
            {
                throw new InvalidOperationException("DestinationFilename is NULL.");
            }

            var optionalHeaders = new List<ObexHeader>();
            if (PutStream.Position == 0)
            {
                var connectionId = new ObexHeader_ConnectionId { Data = ObexFsm.ConnectionId };
                optionalHeaders.Add(connectionId);

                var typeName = new ObexHeader_Type {Data = "x-obex/file"};
              optionalHeaders.Add(typeName);

                var targetFile = new ObexHeader_Name {Data = DestinationFilename};
                optionalHeaders.Add(targetFile);
            }

            // This telegram is used to measure the header overhead. The packet actually returned
            // is created below with a Body or EndOfBody header added.
            var tel = new ObxReqFtpPut {OptionalHeaders = optionalHeaders};
            
            
            // Einlesen der Buffer-Länge
            var maxData = 255;
            // Abfrage der maximal empfangbaren Obex-Paketlänge
            if (ObexFsm.ActiveConnectionMaxPacketLength > 0)
            {
                // A positive negotiated packet length replaces the 255-byte default. The data
                // space is that length minus the telegram's PacketLength and MinLength, so 1024 -
                // 30 - 3 leaves a 991-byte buffer.
                maxData = ObexFsm.ActiveConnectionMaxPacketLength;
            }
            // Datenlänge für Objekt innerhalb eines Pakets ermitteln
            var objectLength = maxData - tel.PacketLength - tel.MinLength;
            // Buffer erstellen
            var objectData = new Byte[objectLength];
            // lesen der Daten
            Int32 readSize = 0;

            if (PutStream != null)
            {
                try
                {
                    Int32 r;
                    // Stream.Read may return fewer bytes than asked, so reading repeats until the
                    // buffer is full or Read returns 0 at the end of the stream.
                    while (readSize < objectLength && (r = PutStream.Read(objectData, readSize, objectLength - readSize)) > 0)
                        readSize += r;
                }
                catch (IOException e)
                {
                    DEBUG.WriteLine("ObexPut - " + e.Message);
                    // A read error is passed on to the caller instead of ending the upload.
                    throw;
                }
            }

            // letzte Paket eingelesen?
            if (objectData.Length > readSize)
            {
                // A short read means the stream is exhausted, so the data is trimmed to its real
                // length and sent as EndOfBody in a final PUT. For example, 300 bytes left with a
                // 991-byte buffer gives a 300-byte EndOfBody. If the length is an exact multiple
                // of the buffer, the last full packet goes out as Body and the next call sends an
                // empty EndOfBody.
                var tmpObjectData = new Byte[readSize];
                Array.Copy(objectData, 0, tmpObjectData, 0, readSize);
                var eobh = new ObexHeader_EndOfBody { Data = tmpObjectData };
                optionalHeaders.Add(eobh);
                var finalTel = new ObxReqFtpPutFinal { OptionalHeaders = optionalHeaders };
                
                return finalTel;
            }

            // Ende nicht eingelesen?
            var obh = new ObexHeader_Body {Data = objectData};
            // A full buffer means more data may follow, so the whole buffer goes out as Body in a
            // non-final PUT.
            optionalHeaders.Add(obh);
            tel = new ObxReqFtpPut { OptionalHeaders = optionalHeaders };
            
            return tel;
         
        }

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

        private void OnObexStateReached(Object source, ObjectEventArgs args)
        {
            if (source is StateObexConnected)
            {
                OnExecuteCompleted(args);
            }
        }

        /// <summary>
        /// Only an abort raised by StateObexWaitAbortRsp counts as a cancellation. From any other
        /// sender it is reported as an InvalidOperationException with cancelled false.
        /// </summary>
        private void OnStateAbortedReached(object sender, EventArgs e)
        {
            Boolean cancelled = false;
            Exception error = null;
            if (sender is StateObexWaitAbortRsp)
            {
                cancelled = true;
            }
            else
            {
                error = new InvalidOperationException("FtpCmdPut: Obex-State must be WaitAbortRsp!");
            }

            OnExecuteCompleted(new AsyncCompletedEventArgs(error, cancelled, null));
        }
    }
}
