/*
 * Handles read-file responses by logging the path of the completed read at debug level, without
 * changing anything on the response.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Logging;

namespace Alrinia.Common.Service.Renlanix.Handler
{
    internal class ResponseReadFileCommandHandler : IResponseHandler<AppResponseReadFile>
    {
        private readonly ILogger _logger = LoggerManager.GetLogger("ResponseReadFileCommandHandler");

        public void Handle(AppResponseReadFile response)
        {
            _logger.LogDebug("Read File Completed " + response.Path);
        }
    }
}
