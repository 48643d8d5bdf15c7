/*
 * Passes a create-directory response to the context's execute-operation channel. A message of
 * another type arrives there as null.
 */
#region

using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    internal class AppResponseCreateDirectoryHandler : AppResponseHandler
    {
        public override void Handle(object message)
        {
            var appResponse = message as AppResponseCreateDirectory;
            ProtocolContext.InvokeExecuteOperationReceived(appResponse);
        }
    }
}
