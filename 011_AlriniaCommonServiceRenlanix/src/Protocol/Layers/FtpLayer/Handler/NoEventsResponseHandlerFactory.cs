/*
 * Chooses the handler for one OBEX response code. Continue and Success get handlers that also
 * receive the input buffer, so they can share one byte list across responses. Every other code
 * goes to CommandFailedResponseHandler, which takes no buffer. Each call creates a new handler
 * instance.
 */
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler
{
    /// <summary>
    /// Factory for the correct response-hander
    /// </summary>
    class NoEventsResponseHandlerFactory
    {
        /// <summary>
        /// Gets the correct response-handler 
        /// </summary>
        /// <param name="responseCode"></param>
        /// <param name="protocolContext"></param>
        /// <param name="ftpCommandChain"></param>
        /// <param name="inputBuffer"></param>
        /// <returns></returns>
        public static IFtpResponseHandler GetResponseHandler(ObxResponseCode responseCode, IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext, IFtpCommandChain ftpCommandChain = null, List<byte> inputBuffer = null)
        {
            IFtpResponseHandler responseHandler;
            switch (responseCode)
            {
                case ObxResponseCode.Continue:
                    // If inputBuffer is null, this handler uses its own new list, so the caller
                    // sees none of the appended bytes.
                    responseHandler = new ContinueNoEventsResponseHandler(protocolContext, ftpCommandChain, inputBuffer);
                    break;
                case ObxResponseCode.Success:
                    responseHandler = new SuccessNoEventsResponseHandler(protocolContext, ftpCommandChain, inputBuffer);
                    break;
                // Any code other than Continue or Success, including unknown values, is handled as
                // a failure.
                default:
                    responseHandler = new CommandFailedResponseHandler(protocolContext, ftpCommandChain);
                    break;
            }

            return responseHandler;
        }
    }
}
