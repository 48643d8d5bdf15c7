/*
 * Forwards any AppResponse to the execute-operation channel, so one class serves several response
 * types. Other messages arrive as null.
 */
#region

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    internal class AppResponseInvokeExecuteOperationHandler : AppResponseHandler
    {
        public override void Handle(object message)
        {
            ProtocolContext.InvokeExecuteOperationReceived(message as Protocol.ServiceModel.AppResponse);
        }
    }
}
