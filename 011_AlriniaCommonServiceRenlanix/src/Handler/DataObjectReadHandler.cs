/*
 * Applies a raw value read from the device to the matching data object and reports the outcome
 * back in the same response object. Handle checks the response subtype, looks the object up by ID,
 * and then either flags an error or stores the value and writes its string form into the response.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Handler
{
    using Logging;

    internal class DataObjectReadHandler : ResponseHandler<AppResponseReadDataObject>
    {
        public DataDefinitionServiceRenlanix DefinitionService { get; set; }
        private readonly ILogger _logger = LoggerManager.GetLogger(nameof(DataObjectReadHandler));

        public DataObjectReadHandler(DataDefinitionServiceRenlanix dataDefinitionService)
        {
            if (dataDefinitionService == null) throw new ArgumentNullException(nameof(dataDefinitionService));
            this.DefinitionService = dataDefinitionService;
        }

        public override void Handle(AppResponseReadDataObject response)
        {
            // Only the raw-value subtype carries the data needed here; any other response type is
            // rejected with ArgumentException.
            if (!(response is AppResponseReadDataObjectRawValue appWithData))
            {
                throw new ArgumentException("invalid type");
            }

            string id = appWithData.DataObjectId;
            var dataObject = this.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(id);

            _logger.LogDebug("Handle " + id);
            // An unknown ID is reported only through the response's Error flag; no data object
            // changes.
            if (dataObject == null)
            {
                _logger.LogDebug("Data object not found " + id);
                appWithData.Error = true;
                return;
            }

            // A device-side error marks the value as device-originated but in error, and leaves
            // the stored value untouched.
            if (appWithData.Error)
            {
                dataObject.ValueAbstract.OriginOfValue = OriginOfValue.Device;
                dataObject.ValueAbstract.ReadWriteState = ReadWriteState.Error;
                return;
            }
            id = dataObject.ID;

            _logger.LogDebug("ReadDataObjectAsyncHandler " + id + "...");

            // Conversion failures surface as ArgumentException; other exception types are not
            // caught here and reach the caller.
            try
            {
                dataObject.ValueAbstract.SetValueBase(appWithData.RawValue, Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.Device);
                dataObject.ValueAbstract.ReadWriteState = ReadWriteState.Ok;
                appWithData.Value = dataObject.ValueAbstract.GetValueAsString();
            }
            catch (ArgumentException ae)
            {
                _logger.LogDebug("Error: ID " + id + " Details: " + ae.Message);
                dataObject.ValueAbstract.ReadWriteState = ReadWriteState.Error;
                appWithData.Error = true;
            }
        }
    }
}
