/*
 * Read progress goes to the event channel, unlike the final read-file result. A message of another
 * type arrives as null.
 */
#region

using Alrinia.Common.Service.Renlanix.Protocol.Commands;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    internal class AppResponseReadFileProgressHandler : AppResponseHandler
    {
        public override void Handle(object message)
        {
            var appResponse = message as AppResponseReadFileProgress;
            ProtocolContext.InvokeEventReceived(appResponse);
        }
    }
}
