using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.ResponseCheckLayer
{
    /// <summary>
    /// The ResponseCheck DL shutdown state.
    /// </summary>
    public class ResponseLayerStateDlShutdown : MlDefaultState<ProtocolMessage, ProtocolMessage>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseLayerStateDlShutdown"/> class.
        /// </summary>
        /// <param name="protocolContext">The <see cref="IProtocolContext"/>.</param>
        public ResponseLayerStateDlShutdown(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// Called when [message].
        /// </summary>
        /// <param name="message">The <see cref="ProtocolMessage"/> to inspect.</param>
        public override void OnReaderQueue(ProtocolMessage message)
        {
            // Do not process message, only take it off the queue
            ProtocolContext.ReadReaderQueue();
        }

        /// <summary>
        /// Called when [message down].
        /// </summary>
        /// <param name="message">The <see cref="ProtocolMessage"/> to inspect.</param>
        public override void OnWriterQueue(ProtocolMessage message)
        {
            // Do not process message, only take it off the queue
            ProtocolContext.ReadWriterQueue();
        }
    }
}
