/*
 * Picks a new response handler for each OBEX response code.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler
{

    internal class ResponseHandlerFactory
    {
        /// <summary>
        /// Creates a fresh handler on every call, so handlers keep no state between responses apart
        /// from the buffer and chain passed in.
        /// </summary>
        public static IFtpResponseHandler GetResponseHandler(ObxResponseCode responseCode,
                                                             IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext,
                                                             IFtpCommandChain ftpCommandChain,
                                                             List<byte> inputBuffer)
        {
            // Continue and Success get the shared input buffer so received body bytes accumulate
            // in it; every other code, including unknown ones, goes to the failure handler, which
            // gets no buffer.
            switch (responseCode)
            {
                case ObxResponseCode.Continue:
                    return new ContinueResponseHandler(protocolContext, ftpCommandChain, inputBuffer);
                case ObxResponseCode.Success:
                    return new SuccessResponseHandler(protocolContext, ftpCommandChain, inputBuffer);
                default:
                    return new CommandFailedResponseHandler(protocolContext, ftpCommandChain);
            }
        }
    }
}
