/*
 * Handles move-command responses. A null response is rejected with ArgumentNullException;
 * otherwise the handler writes only a debug log line and does not inspect the response further.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using System;
using Alrinia.Common.Service.Renlanix.Logging;

namespace Alrinia.Common.Service.Renlanix.Handler
{
    internal class ResponseMoveCommandHandler : IResponseHandler<AppResponse>
    {
        private ILogger _logger = LoggerManager.GetLogger("ResponseMoveCommandHandler");

        public void Handle(AppResponse response)
        {
            if (response == null) throw new ArgumentNullException("response");
            _logger.LogDebug("Handle move command response");
        }
    }
}
