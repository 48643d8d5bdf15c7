/*
 * Forwards the response unchanged, with no cast, to the context's event channel.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    internal class AppResponseDeviceFoundHandler : AppResponseHandler
    {
        public override void Handle(object message)
        {
            ProtocolContext.InvokeEventReceived(message);
        }
    }
}
