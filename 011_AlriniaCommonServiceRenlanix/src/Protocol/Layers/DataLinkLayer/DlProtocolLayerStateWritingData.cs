using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer
{
    /// <summary>
    /// A telegram was handed to the port. The CommandResult of that write decides: on success the
    /// link waits for the header byte of the reply (Connected state), on failure the error goes up.
    /// </summary>
    internal class DlProtocolLayerStateWritingData : DlProtocolLayerStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DlProtocolLayerStateWritingData));

        public DlProtocolLayerStateWritingData(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) :
            base(protocolContext)
        {
        }

        /// <summary>
        /// The request was sent in the extended format (0xFE header).
        /// </summary>
        public bool IsExtendedRequest { get; set; }

        public override string Name => nameof(DlProtocolLayerStateWritingData);

        public override void OnReaderCommandResult(ProtocolMessage message)
        {
            if (!ProtocolContext.IsReaderQueueEmpty)
                ProtocolContext.ReadReaderQueue();
            StopTimer();

            ChangeState(new DlProtocolLayerStateConnected(ProtocolContext));
            if (message.IsError)
            {
                Logger.LogError($"{Name}: write failed");
                PutUp(new ProtocolMessage { IsError = true, MessageType = ProtocolMessageType.Data });
                return;
            }

            // The reply starts with its header byte, which the Connected state looks for.
            StartTimer(WriteTimeout);
            ReadByte();
        }

        public override void OnReaderData(ProtocolMessage message)
        {
            // Bytes that arrive before the write is confirmed belong to no request.
            if (!ProtocolContext.IsReaderQueueEmpty)
                ProtocolContext.ReadReaderQueue();
        }

        public override void OnTimer()
        {
            Logger.LogError($"OnTimer() in {Name}: no write confirmation");
            StopTimer();
            ChangeState(new DlProtocolLayerStateConnected(ProtocolContext));
            PutUp(new ProtocolMessage { IsError = true, MessageType = ProtocolMessageType.Data });
        }
    }
}
