/*
 * Write progress goes to the event channel, unlike the final write-file result. A message of
 * another type arrives as null.
 */
#region

using Alrinia.Common.Service.Renlanix.Protocol.Commands;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    internal class AppResponseWriteFileProgressHandler : AppResponseHandler
    {
        public override void Handle(object message)
        {
            var appResponse = message as AppResponseWriteFileProgress;
            ProtocolContext.InvokeEventReceived(appResponse);
        }
    }
}
