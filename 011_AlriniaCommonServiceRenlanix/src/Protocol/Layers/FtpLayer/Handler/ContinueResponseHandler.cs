/*
 * Handles an OBEX Continue response in one of two modes, chosen by the exact type of the command
 * chain. For an FtpWriteFileCommandChain it sends the chain's next message down. Once the chain
 * has a previous element, it also reports write progress upward as an AppResponseWriteFileProgress
 * inside a Data/Ftp ProtocolMessage. For any other chain, or none, it appends Body and EndOfBody
 * payloads to the input buffer and asks the device to continue. Both paths report InProgress.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler
{
    /// <summary>
    /// Response-Handler (FTP-Code Continue)
    /// </summary>
    internal class ContinueResponseHandler : ResponseHandler
    {
        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(ContinueResponseHandler));
        private readonly List<byte> _inputBuffer;

        public ContinueResponseHandler(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, IFtpCommandChain ftpCommandChain, List<byte> inputBuffer)
            : base(protocolContext, ftpCommandChain)
        {
            // Keeps the caller's list itself, so bytes appended here are visible to whoever passed
            // it in.
            _inputBuffer = inputBuffer;
        }

        /// <summary>
        /// Sends write progress to IO-layer
        /// </summary>
        /// <param name="commando"></param>
        /// <param name="progress"></param>
        protected void SendFileWriteProgressToClient(ProtocolMessage commando, uint progress)
        {
            _logger.LogDebug($"Send write file progress {progress}%");

            // A Tag that is not an AppCommandWriteFile yields null, and then no progress message
            // is sent.
            var cmd = commando.Tag as AppCommandWriteFile;
            if (cmd != null)
            {
                //senden 
                var response = CreateWriteFileProgressMessage(progress, cmd?.Path);
                PutUp(response);
            }
        }

        /// <summary>
        /// The progress value and path are copied into the message unchanged; the debug log shows
        /// the value as a percentage.
        /// </summary>
        private static ProtocolMessage CreateWriteFileProgressMessage(uint progress, string path)
        {
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                MessageSubType = ProtocolMessageSubType.Ftp,
                Tag = new AppResponseWriteFileProgress
                {
                    Progress = progress,
                    Path = path
                },
            };
        }

        public override FtpCommandStatus Handle(ObxRspTelegram tel, ProtocolMessage commando)
        {
            //Gesendete Command an FtpLayer schicken um weitere Pakete zu senden
            _logger.LogDebug("Handle continue...");
            // The exact type is compared, so a subclass of FtpWriteFileCommandChain takes the read
            // path below. A null chain makes the comparison false.
            if (FtpCommandChain?.GetType() == typeof(FtpWriteFileCommandChain))
            {
                _logger.LogDebug("OnFtpWriteCommandChain...");

                //CMD-Chain weitermachen 
                var chain = FtpCommandChain.GetNext();
                // At the end of the chain nothing is sent, but progress may still be reported.
                if (chain != null)
                {
                    PutDown(chain.ProtocolMessage);
                }

                //im Chain weiter oben? -- Progress melden
                if (FtpCommandChain.GetPrevious() != null)
                {
                    // Progress is reported only after the first element, when GetPrevious returns
                    // an element. It uses the chain's own Progress value.
                    SendFileWriteProgressToClient(commando, FtpCommandChain.Progress);
                }
                return FtpCommandStatus.InProgress;
            }

            // Read path: payload bytes after each header's two-byte length prefix are collected in
            // header order.
            var headers = tel.OptionalHeaders;
            if (headers != null)
            {
                foreach (var obexHeader in headers)
                {
                    if (obexHeader.HeaderId == ObexHeader.ObexHeaderIdEnum.Body)
                    {
                        var data = ((ObexHeaderBody)obexHeader).Data;
                        _inputBuffer.AddRange(data);
                    }
                    else if (obexHeader.HeaderId == ObexHeader.ObexHeaderIdEnum.EndOfBody)
                    {
                        var data = ((ObexHeaderEndOfBody)obexHeader).Data;
                        _inputBuffer.AddRange(data);
                    }
                }
            }

            _logger.LogDebug("Continue...");
            // The device is asked for the next packet after every Continue, including one with no
            // body headers.
            SendGetContinueCommandToDevice();
            return FtpCommandStatus.InProgress;
        }
    }
}
