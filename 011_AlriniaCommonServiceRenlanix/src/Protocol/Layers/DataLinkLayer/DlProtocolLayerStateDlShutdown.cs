/*
 * State entered after a stop or a disconnect notice. Incoming data is only logged, and one message
 * is removed from the reader queue when present, so the queue keeps draining; every other message
 * type gets the base-class handling.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer
{
    internal class DlProtocolLayerStateDlShutdown : DlProtocolLayerStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DlProtocolLayerStateDlShutdown));

        public DlProtocolLayerStateDlShutdown(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) :
            base(protocolContext)
        {
        }

        public override void OnReaderData(ProtocolMessage message)
        {
            Logger.Log($"{Name}: OnReaderData / Error: {message.IsError}", LogLevel.Debug);
            if (!ProtocolContext.IsReaderQueueEmpty)
                ProtocolContext.ReadReaderQueue();
        }
    }
}
