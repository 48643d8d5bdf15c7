/*
 * Applies a write response from the device to the matching data object. It looks the object up by
 * the response's ID and marks its value as coming from the PLC, with a read/write state of Error
 * or Succeeded taken from the response's error flag. An unknown ID instead flags the response
 * itself as an error.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Logging;

namespace Alrinia.Common.Service.Renlanix.Handler
{
    internal class DataObjectWriteHandler : ResponseHandler<AppResponseWriteDataObject>
    {
        private readonly IDataDefinitionService _definitionService;
        private readonly ILogger _logger = LoggerManager.GetLogger("DataObjectReadHandler");

        public DataObjectWriteHandler(IDataDefinitionService definitionService)
        {
            // Fails at construction, so Handle never runs without a definition service.
            if (definitionService == null)
            {
                throw new ArgumentNullException("definitionService");
            }

            _definitionService = definitionService;
        }

        public override void Handle(AppResponseWriteDataObject response)
        {
            string dataObjectId = response.DataObjectId;

            DataObject dataObj = _definitionService.DataObjectRepository.Get(dataObjectId);

            _logger.LogDebug("Handle " + dataObjectId);

            if (dataObj == null)
            {
                // With no matching object, nothing is updated and the response is marked as
                // failed.
                _logger.LogDebug("Data object not found " + dataObjectId);
                response.Error = true;
                return;
            }

            dataObj.ValueAbstract.OriginOfValue = OriginOfValue.Plc;
            // For example, a response with Error set leaves the object in ReadWriteState.Error,
            // and one without Error set leaves it in Succeeded.
            dataObj.ValueAbstract.ReadWriteState = response.Error ? ReadWriteState.Error : ReadWriteState.Succeeded;
        }
    }
}
