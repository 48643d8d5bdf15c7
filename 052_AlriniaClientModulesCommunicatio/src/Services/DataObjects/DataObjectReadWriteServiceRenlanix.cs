/*
 * Turns data object reads and writes into requests on the communication manager and maps a missing
 * reply to CommunicationError.InvalidResponse_20.
 */
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects.Renlanix;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.DataObjects
{
    public class DataObjectReadWriteServiceRenlanix : IDataObjectReadWriteServiceRenlanix, IDataObjectReadWriteService
    {
        private readonly RenlanixCommunicationManager _communicationManager;

        public DataObjectReadWriteServiceRenlanix(RenlanixCommunicationManager communicationManager)
        {
            _communicationManager = communicationManager;
        }

  
        public async Task<ReadValueResult> ReadValueAsync(string id, CancellationToken cancellationToken = default)
        {
            var responseReadDataObject = await _communicationManager.ReadDataObjectAsync(new RequestReadDataObject(id));

            // A null reply becomes an error result with no value and zero status and result bytes,
            // so callers always receive a ReadValueResult.
            if (responseReadDataObject == null)
            {
                return new ReadValueResultByteArray(null, CommunicationError.InvalidResponse_20, 0, 0);
            }

            // Otherwise the device's error id, status byte and result byte are passed through
            // together with the value.
            return new ReadValueResultByteArray(responseReadDataObject.Value, responseReadDataObject.ErrorId, responseReadDataObject.StatusByte, responseReadDataObject.ResultByte);
        }
    
        public async Task<CommunicationError> WriteValueAsync(string ID, string valueString, byte[] valueBytes, CancellationToken cancellationToken = default)
        {
            // Only valueBytes goes into the request; a null reply maps to InvalidResponse_20.
            var result = await _communicationManager.WriteDataObjectAsync(new RequestWriteDataObject(ID, valueBytes));
            return result?.ErrorId ?? CommunicationError.InvalidResponse_20;
        }

        public Task<CommunicationError> WriteCommandParameterAsync(string ID)
        {
            // WriteCommandParameter is synchronous on the manager, so it runs on the thread pool
            // to give callers an awaitable task.
            return Task.Run(() =>
            {
                var result = _communicationManager.WriteCommandParameter(ID);
                return result?.ErrorId ?? CommunicationError.InvalidResponse_20;
            });
        }
    }
}
