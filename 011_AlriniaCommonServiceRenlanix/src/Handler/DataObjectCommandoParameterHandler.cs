/*
 * Handles a commando-parameter response by looking up its data object to pick the ID for a debug
 * log entry, then passes the unchanged response to the asynchronous task operation given to the
 * constructor.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Handler
{
    internal class DataObjectCommandoParameterHandler : IResponseHandler<AppResponseCommandoParameter>
    {
        private readonly IDataDefinitionService _definitionService;

        private readonly IAsyncTaskOperation _asyncTaskOperation;

        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(DataObjectCommandoParameterHandler));

        public DataObjectCommandoParameterHandler(IDataDefinitionService definitionService, IAsyncTaskOperation asyncTaskOperation)
        {
            _definitionService = definitionService;
            _asyncTaskOperation = asyncTaskOperation;
        }

        public void Handle(AppResponseCommandoParameter response)
        {
            var id = response.DataObjectId;
            var dataObject = _definitionService.DataObjectRepository.Get(id);
            // When the repository finds no object, the ID from the response is logged instead.
            if (dataObject != null)
                id = dataObject.ID;

            _logger.LogDebug("Handle data object commando response " + id);
            // Without an operation, the response is only logged and goes nowhere else.
            _asyncTaskOperation?.Invoke(response);
        }
    }
}
