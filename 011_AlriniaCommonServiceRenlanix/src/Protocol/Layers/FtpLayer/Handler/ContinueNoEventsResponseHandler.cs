/*
 * Handles an OBEX Continue response while data is being read. The payload of each Body and
 * EndOfBody header is appended to the input buffer in header order. A get-continue request then
 * goes to the device so the next packet follows. The command chain is not consulted, and the
 * handler always reports InProgress.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;
using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler
{
    /// <summary>
    /// Response-Handler for messages without Events (FTP-Responses "Continue")
    /// </summary>
    internal class ContinueNoEventsResponseHandler : ResponseHandler
    {
        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(ContinueNoEventsResponseHandler));
        private readonly List<byte> _inputBuffer;

        public ContinueNoEventsResponseHandler(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, IFtpCommandChain ftpCommandChain, List<byte> inputBuffer)
            : base(protocolContext, ftpCommandChain)
        {
            // A null buffer is replaced with the handler's own new list, so bytes appended here
            // are then not seen by the caller.
            _inputBuffer = inputBuffer ?? new List<byte>();
        }

        public override FtpCommandStatus Handle(ObxRspTelegram tel, ProtocolMessage commando)
        {
            _logger.LogDebug("Continue...");

            var headers = tel.OptionalHeaders;
            // Without optional headers nothing is appended, but the continue request is still
            // sent.
            if (headers != null)
            {
                foreach (var obexHeader in headers)
                {
                    if (obexHeader.HeaderId == ObexHeader.ObexHeaderIdEnum.Body)
                    {
                        // Data strips the two-byte length prefix. For example, a Body header with
                        // length 0x0008 is id 1 + length 2 + 5 data bytes, so 5 bytes are
                        // appended.
                        var data = ((ObexHeaderBody)obexHeader).Data;
                        _inputBuffer.AddRange(data);
                    }
                    else if (obexHeader.HeaderId == ObexHeader.ObexHeaderIdEnum.EndOfBody)
                    {
                        // ObexHeaderEndOfBody derives from ObexHeaderBody and reads its payload
                        // the same way.
                        var data = ((ObexHeaderEndOfBody)obexHeader).Data;
                        _inputBuffer.AddRange(data);
                    }
                }
            }

            SendGetContinueCommandToDevice();
            return FtpCommandStatus.InProgress;
        }

    }
}
