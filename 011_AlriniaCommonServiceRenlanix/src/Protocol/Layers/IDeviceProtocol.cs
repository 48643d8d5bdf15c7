/*
 * ExecuteOperation returns nothing; its results arrive through the
 * ExecuteOperationResponseReceived event.
 */
using System;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers
{
    public interface IDeviceProtocol
    {
        void ExecuteOperation(IAppCommand deviceCommand);
        event EventHandler<ResponseEventArgs> ExecuteOperationResponseReceived;
    }
}
