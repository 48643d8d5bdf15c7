/*
 * Drives reading one file from the device in two phases over the same response stream. While
 * FolderListing is null, responses go to the no-events handlers and fill InputBuffer. When that
 * phase ends Ok, the buffer is parsed into a folder listing, the file's size is looked up, the
 * buffer is cleared and a GET for the file is sent down. In the second phase responses go to the
 * normal handlers, and progress is pushed up while the transfer runs. Any final status sends a
 * completion message and moves to disconnect, and a cancel from above switches to the cancel state
 * unless the last packet is due.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Alrinia.Common.Service.Renlanix.Ftp.Objects;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class FtpLayerReadFile : FtpLayerBase
    {
        static readonly ILogger Logger = LoggerManager.GetLogger(nameof(FtpLayerReadFile));

        /// <summary>
        /// Backing field for FileSizeOnDevice; it stays 0 until the folder listing has been parsed,
        /// and it is also 0 when the file is not found in the listing.
        /// </summary>
        private uint _fileSizeOnDevice;

        public FtpLayerReadFile(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, FtpLayerContext context)
            : base(protocolContext, context)
        {
            InputBuffer = new List<byte>();
            // The read command is taken from the writer queue once, at construction, and kept for
            // the whole operation; its Tag supplies the path for progress messages and the command
            // for the final response.
            ReadCommando = ReadWriterQueue();
        }

        private ProtocolMessage ReadCommando { get; }

        /// <summary>
        /// Null marks the listing phase; GetHandler and OnReaderQueue both choose their path by it,
        /// so setting it from outside changes which handlers are used.
        /// </summary>
        public ObxFolderListing FolderListing { get; set; }

        public override void OnReaderQueue(ProtocolMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            Logger.LogDebug(Name + ": OnReaderQueue");

            // Takes the message off the reader queue before handling it, also for non-FTP messages
            // that are only passed up.
            ProtocolContext.ReadReaderQueue();

            if (!IsFtpResponseMessage(message))
            {
                Logger.LogDebug(Name + ": Not Ftp Message => PutUp");
                PutUp(message);
            }
            else
            {
                Logger.LogDebug(Name + ": OnFtpResponse");
                // Drops the three-byte prefix ahead of the OBEX response, the same length as the
                // prefix ObexFtpTelegramBuilder puts before each request.
                var ftpResponseTelegram = new ObxRspTelegram(ByteOperations.RemoveBytes(message.Data, 3));
                var responseCode = ftpResponseTelegram.ResponseCode;

                // The handler gets InputBuffer and the read command, so received data collects in
                // the buffer across responses until a final status arrives.
                var ftpCmdResult = this.GetHandler(responseCode).Handle(ftpResponseTelegram, ReadCommando);

                if (ftpCmdResult == FtpCommandStatus.InProgress)
                {
                    // Guards the division in Progress: when no size is known (listing not parsed
                    // yet, or file not found) no progress is sent.
                    if (FileSizeOnDevice > 0)
                    {
                        SendFileReadProgressToClient(this.Progress);
                    }
                    return;
                }
                // Ok at the end of the listing phase starts the actual read; any other final
                // status in either phase falls through to the completion below.
                if (this.FolderListing == null)
                {
                    if (ftpCmdResult == FtpCommandStatus.Ok)
                    {
                        try
                        {
                            // Any failure while parsing or looking up ends the read as an error,
                            // including SingleOrDefault finding more than one case-insensitive
                            // name match.
                            this.UpdateFileSizeProperty();
                        }
                        catch (Exception)
                        {
                            this.SendResultAndGoToDisconnect(true);
                            return;
                        }
                        // The listing bytes are removed so the file's bytes start in an empty
                        // buffer, which Progress and IsReadingLastPackage count from.
                        this.ResetInputBuffer();

                        var cmd = ObexFtpTelegramBuilder.CreateReadFileCommando(Filename, this.Context.ConnectionId);

                        PutDown(cmd);
                        return;
                    }
                }
                // Reached on a final non-Ok status in the listing phase, or on any final status
                // once the listing is known.
                var isError = ftpCmdResult != FtpCommandStatus.Ok;
                SendResultAndGoToDisconnect(isError);
            }
        }

        /// <summary>
        /// The flag is passed on as the error flag; progress is forced to 100 so the client sees an
        /// end even on failure, and InputBuffer goes to the response builder before it is cleared.
        /// </summary>
        private void SendResultAndGoToDisconnect(bool result)
        {
            this.SendFileReadProgressToClient(100);
            this.SendWriteCompletedToClient(ReadCommando, result, false);
            this.ResetInputBuffer();
            GoToDisconnect();
        }

        private void ResetInputBuffer()
        {
            InputBuffer?.Clear();
        }

        private void UpdateFileSizeProperty()
        {
            // Order matters: GetFileSize needs FolderListing and Filename to be set first.
            this.FolderListing = FtpLayerBase.CreateFolderListing(InputBuffer);
            this.Filename = this.GetFileNameFromCommand();
            this.FileSizeOnDevice = GetFileSize(Filename);
        }

        public string Filename { get; set; }

        /// <summary>
        /// Before the listing exists, responses go to the no-events factory, afterwards to the
        /// normal one; both get the same command chain and InputBuffer.
        /// </summary>
        private IFtpResponseHandler GetHandler(ObxResponseCode responseCode)
        {
            IFtpResponseHandler result;
            if (this.FolderListing == null)
            {
                result = NoEventsResponseHandlerFactory.GetResponseHandler(responseCode, ProtocolContext, FtpCommandChain, InputBuffer);
            }
            else
            {
                result = ResponseHandlerFactory.GetResponseHandler(responseCode, ProtocolContext, FtpCommandChain, InputBuffer);
            }

            return result;
        }

        protected void SendFileReadProgressToClient(uint progress)
        {
            Logger.LogDebug("SendFileReadProgressToClient...");

            // Progress goes up only when the read command's Tag is an AppCommandReadFile;
            // otherwise nothing is sent.
            if (ReadCommando?.Tag is AppCommandReadFile appCommand)
            {
                Logger.LogDebug("CreateReadFileProgressMessage...");
                var message = CreateReadFileProgressMessage(progress, appCommand?.Path);
                Logger.LogDebug("PutUp...");
                PutUp(message);
            }
        }

        private static ProtocolMessage CreateReadFileProgressMessage(uint progress, string path)
        {
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                MessageSubType = ProtocolMessageSubType.Ftp,
                Tag = new AppResponseReadFileProgress(path)
                {
                    Progress = progress
                }
            };
        }

        private uint Progress
        {
            get
            {
                Logger.LogDebug($"IB: {InputBuffer.Count} FS: {FileSizeOnDevice}");
                // Percent of the file received so far; e.g. 2048 buffered bytes of a 4096-byte
                // file give 2048*100/4096 = 50. Callers must make sure FileSizeOnDevice is above
                // 0.
                return (uint)(InputBuffer.Count * 100 / FileSizeOnDevice);
            }
        }

        private string GetFileNameFromCommand()
        {
            if (!(ReadCommando.Tag is AppCommandReadFile appCmdReadFile))
            {
                return null;
            }
            return GetFileName(appCmdReadFile.Path);
        }

        /// <summary>
        /// Throws if called before the listing is set; returns 0 for an empty listing or no match,
        /// and SingleOrDefault throws when more than one entry matches the name case-insensitively.
        /// </summary>
        private uint GetFileSize(string filename)
        {
            if (this.FolderListing == null)
            {
                throw new InvalidOperationException();
            }
            if (this.FolderListing.FileInfos == null || this.FolderListing.FileInfos.Length == 0)
            {
                return 0;
            }
            return this.FolderListing.FileInfos.SingleOrDefault(x => string.Equals(x.Name, filename, StringComparison.OrdinalIgnoreCase))?.Size ?? 0;
        }

        public uint FileSizeOnDevice
        {
            get { return _fileSizeOnDevice; }
            set
            {
                Logger.LogDebug($"File size {value}");
                _fileSizeOnDevice = value;
            }
        }

        private void SendWriteCompletedToClient(ProtocolMessage message, bool error, bool isCancelled = false)
        {
            Logger.LogDebug("SendWriteCompletedToClient...");
            // The response is built from the command's Tag as IAppFtpCommand together with the
            // bytes received so far.
            var msg = RenlanixFtpCommandResponseBuilder.CreateResponse(message.Tag as IAppFtpCommand, error, isCancelled, InputBuffer);
            PutUp(msg);
        }

        #region Overrides of FtpLayerBase

        public List<byte> InputBuffer { get; set; }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            Logger.LogDebug(Name + ": OnWriterQueue");
            // Only cancel messages are acted on; any other message is left untouched here.
            if (IsCancelCommand(message))
            {
                // Consumes the cancel message even when the cancel is then ignored.
                ReadWriterQueue();
                if (IsReadingLastPackage())
                {
                    return;
                }
                // The read command is stored in the shared context before the state changes, and
                // the cancel telegram is sent afterwards from here.
                this.Context.PreviousCommand = ReadCommando;
                ChangeState(new FtpLayerCancelOperation(ProtocolContext, this.Context));
                CreateAndSendCancelCommand();
            }
        }

        private bool IsReadingLastPackage()
        {
            // True when the next packet could complete the file: with size 10000 and packet length
            // 4000, 7000 buffered bytes give 11000 > 10000, so the cancel is dropped. While the
            // size is still 0, any positive sum exceeds it, so cancels during the listing phase
            // are ignored as well.
            if (InputBuffer.Count + Context.MaxPacketLength > FileSizeOnDevice)
            {
                Logger.LogDebug("Waiting for Last Package, ignore cancel...");
                return true;
            }
            return false;
        }
        #endregion
    }
}
