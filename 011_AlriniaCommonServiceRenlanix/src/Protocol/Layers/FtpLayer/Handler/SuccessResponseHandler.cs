/*
 * Handles successful OBEX responses. SuccessResponseHandler reports write-file completion to the
 * client straight away; otherwise it, like SuccessNoEventsResponseHandler, copies the data of
 * every Body and End-of-Body header, in the order received, into an input buffer and returns Ok.
 * The buffer comes from the caller, so data from successive responses piles up in the same list,
 * and neither handler sends it upward.
 */
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler
{
    internal class SuccessResponseHandler : ResponseHandler
    {
        /// <summary>
        /// Used as given: a null list throws on the first body header.
        /// </summary>
        private readonly List<byte> _inputBuffer;
        private readonly ILogger _logger = LoggerManager.GetLogger("SuccessResponseHandler");

        public SuccessResponseHandler(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext,
                                      IFtpCommandChain ftpCommandChain, List<byte> inputBuffer)
            : base(protocolContext, ftpCommandChain)
        {
            _inputBuffer = inputBuffer;
        }

        public override FtpCommandStatus Handle(ObxRspTelegram tel, ProtocolMessage commando)
        {
            _logger.LogDebug("Handle success response...");
            // For writes the headers are not read; completion goes up at once with no data.
            if (commando.Tag is AppCommandWriteFile)
            {
                _logger.LogDebug("Write File Command completed...");
                SendWriteCompletedToClient(commando);
                return FtpCommandStatus.Ok;
            }

            // Headers other than Body and End-of-Body are ignored, and a null header list leaves
            // the buffer unchanged.
            var headers = tel.OptionalHeaders;
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    if (header.HeaderId == ObexHeader.ObexHeaderIdEnum.Body)
                    {
                        var data = ((ObexHeaderBody)header).Data;
                        // Appended rather than replaced, so a multi-part reply is rebuilt in
                        // arrival order.
                        _inputBuffer.AddRange(data);
                    }
                    else if (header.HeaderId == ObexHeader.ObexHeaderIdEnum.EndOfBody)
                    {
                        var data = ((ObexHeaderEndOfBody)header).Data;
                        _inputBuffer.AddRange(data);
                    }
                }
            }
            _logger.LogDebug("returns ok...");
            return FtpCommandStatus.Ok;
        }


        /// <summary>
        /// Takes the command from the response's own message rather than from the writer queue used
        /// by the base helper.
        /// </summary>
        private void SendWriteCompletedToClient(ProtocolMessage message)
        {
            var response =
                RenlanixFtpCommandResponseBuilder.CreateResponse(
                    message.Tag as IAppFtpCommand, false, false, null);
            PutUp(response);
        }
    }

    /// <summary>
    /// Collects body data like SuccessResponseHandler but has no write-file case and sends nothing
    /// to the client.
    /// </summary>
    internal class SuccessNoEventsResponseHandler : ResponseHandler
    {
        private readonly List<byte> _inputBuffer;
        private readonly ILogger _logger = LoggerManager.GetLogger("SuccessResponseHandler");

        public SuccessNoEventsResponseHandler(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext,
                                      IFtpCommandChain ftpCommandChain, List<byte> inputBuffer)
            : base(protocolContext, ftpCommandChain)
        {
            // A null buffer is replaced by a private list, so any bytes gathered in that case are
            // not visible to the caller.
            _inputBuffer = inputBuffer ?? new List<byte>();
        }

        public override FtpCommandStatus Handle(ObxRspTelegram tel, ProtocolMessage commando)
        {
            _logger.LogDebug("ftp command success...");

            var headers = tel.OptionalHeaders;
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    if (header.HeaderId == ObexHeader.ObexHeaderIdEnum.Body)
                    {
                        var data = ((ObexHeaderBody)header).Data;
                        _inputBuffer.AddRange(data);
                    }
                    else if (header.HeaderId == ObexHeader.ObexHeaderIdEnum.EndOfBody)
                    {
                        var data = ((ObexHeaderEndOfBody)header).Data;
                        _inputBuffer.AddRange(data);
                    }
                }
            }
            return FtpCommandStatus.Ok;
        }
    }
}
