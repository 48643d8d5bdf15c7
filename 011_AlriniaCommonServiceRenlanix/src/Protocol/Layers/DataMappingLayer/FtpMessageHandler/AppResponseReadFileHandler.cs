/*
 * Passes a read-file result to the context's execute-operation channel. A message of another type
 * arrives there as null.
 */
#region

using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    internal class AppResponseReadFileHandler : AppResponseHandler
    {
        public override void Handle(object message)
        {
            var appResponse = message as AppResponseReadFile;
            ProtocolContext.InvokeExecuteOperationReceived(appResponse);
        }
    }
}
