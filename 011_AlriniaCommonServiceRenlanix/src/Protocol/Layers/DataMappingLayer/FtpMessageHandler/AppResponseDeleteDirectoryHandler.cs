/*
 * Passes a delete-directory response to the context's execute-operation channel. A message of
 * another type arrives there as null.
 */
#region

using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    internal class AppResponseDeleteDirectoryHandler : AppResponseHandler
    {
        public override void Handle(object message)
        {
            var appResponse = message as AppResponseDeleteDirectory;
            ProtocolContext.InvokeExecuteOperationReceived(appResponse);
        }
    }
}
