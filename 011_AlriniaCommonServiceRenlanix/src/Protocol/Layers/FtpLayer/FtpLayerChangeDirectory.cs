/*
 * Walks from Context.CurrentDirectory to Context.TargetDirectory one path segment at a time. It
 * sends a SetPath telegram for each segment and waits for its response before sending the next.
 * After each completed response, the segment held in Context.NextLevel is appended to
 * CurrentDirectory with a backslash. Once the two paths are equal, the command waiting on the
 * writer queue is mapped to its next state and FTP operation. Non-FTP reader messages are passed
 * on with PutUp.
 */
#region Using Directives

using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class FtpLayerChangeDirectory : FtpLayerBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(FtpLayerChangeDirectory));

        public FtpLayerChangeDirectory(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, FtpLayerContext context)
            : base(protocolContext, context)
        {
        }

        public override void OnReaderQueue(ProtocolMessage message)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));

            Logger.LogDebug(this.Name + ": OnReaderQueue");
            ProtocolContext.ReadReaderQueue();

            //
            // Rerouted messages (Ra-Event, SA-Event, Error Rsp to ProtocolContext)
            //
            if (!this.IsFtpResponseMessage(message))
            {
                Logger.LogDebug(this.Name + ": Not Ftp Message => PutUp");
                this.PutUp(message);

                return;
            }

            //
            // Handling of Obex FTP Response messages
            //
            Logger.LogDebug(this.Name + ": OnFtpResponse");
          
            var obxRsp = new ObxRspTelegram(message.Data.RemoveBytes(3)); // remove the first 3 bytes

            var responseCode = obxRsp.ResponseCode;

            Logger.LogDebug("get response handler");
            var handler = NoEventsResponseHandlerFactory.GetResponseHandler(responseCode, this.ProtocolContext, this.FtpCommandChain, new System.Collections.Generic.List<byte>());

            Logger.LogDebug("handle message");
            var currentMessage = this.PeekWriterQueue();
            // Any handler status other than Ok returns without updating the directory or sending
            // another SetPath. What the handler does for that status is left to it.
            if (!IsCompleted(handler.Handle(obxRsp, currentMessage)))
            {
                return;
            }

            // An empty NextLevel appends nothing. Example: CurrentDirectory "a\" with NextLevel
            // "b" becomes "a\b\".
            if (!string.IsNullOrEmpty(Context.NextLevel))
            {
                this.Context.CurrentDirectory += (this.Context.NextLevel + "\\");
            }

            // The check is exact string equality, so a match needs TargetDirectory written with
            // the same separators and trailing backslash that the appends above produce.
            if (this.IsRightLocation())
            {
                this.ContinueWithWaitingCommand();
                return;
            }
            
            this.Context.NextLevel = this.GetNextLevelDirectory();

            Logger.LogDebug("NextLevel " + this.Context.NextLevel);

            this.CreateAndSendSetPath(this.Context.NextLevel);
        }

        private static bool IsCompleted(FtpCommandStatus result)
        {
            return (result == FtpCommandStatus.Ok);
        }

        /// <summary>
        /// Strips the CurrentDirectory prefix from TargetDirectory and returns the text up to the
        /// next backslash. Example: current "a\" and target "a\b\c\" leave "b\c\"; the backslash is
        /// at index 1, so the result is "b". If the target does not start with the current path,
        /// the result is empty. A remainder with no backslash, or one that begins with a backslash,
        /// comes back whole, because only an index above zero cuts it.
        /// </summary>
        private string GetNextLevelDirectory()
        {
            var temp = "";
            if (this.Context.TargetDirectory.StartsWith(this.Context.CurrentDirectory))
            {
                temp = this.Context.TargetDirectory.Remove(0, this.Context.CurrentDirectory.Length);
            }

            var index = temp.IndexOf('\\');

            if (index > 0)
            {
                temp = temp.Substring(0, index);
            }

            return temp;
        }

        /// <summary>
        /// Builds the SetPath telegram for a single segment and sends it down with PutDown; the
        /// response comes back through OnReaderQueue.
        /// </summary>
        private void CreateAndSendSetPath(string targetDir)
        {
            Logger.LogDebug("Create and send setpath command => " + targetDir);
            var setPath = ObexFtpTelegramBuilder.CreateSetPathCommando(targetDir);
            this.PutDown(setPath);
        }

        /// <summary>
        /// Reads the IAppFtpCommand from the Tag of the writer-queue head without removing it, then
        /// asks the base class for the matching state and operation. It switches state first and
        /// invokes the operation second, so the new state is in place when the operation runs.
        /// </summary>
        private void ContinueWithWaitingCommand()
        {
            var command = this.PeekWriterQueue().Tag as IAppFtpCommand;

            NextStateAndCommand nextStateAndCommand = base.GetCorrespondingStateAndFtpCommand(command);
            
            // change state to given state
            ChangeState(nextStateAndCommand.State);

            // invoke FTP operation
            nextStateAndCommand.FtpCommand();
        }


        private bool IsRightLocation()
        {
            Logger.LogDebug("current location is " + Context.CurrentDirectory + " <=> target directory " + Context.TargetDirectory);
            return (this.Context.CurrentDirectory == this.Context.TargetDirectory);
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            // A null message throws before anything is logged.
            if (message == null) throw new ArgumentNullException(nameof(message));

            Logger.LogDebug(this.Name + ": OnWriterQueue");
        }
    }
}
