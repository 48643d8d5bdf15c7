using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer
{
    /// <summary>
    /// The port was cleared and the pending read is being cancelled. The cancelled read (or the
    /// timer) ends the state: a waiting request is sent, else the link waits for data again.
    /// </summary>
    internal class DlProtocolLayerStateReadError : DlProtocolLayerStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DlProtocolLayerStateReadError));

        public DlProtocolLayerStateReadError(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) :
            base(protocolContext)
        {
        }

        public override string Name => nameof(DlProtocolLayerStateReadError);

        public override void OnReaderData(ProtocolMessage message)
        {
            if (!ProtocolContext.IsReaderQueueEmpty)
                ProtocolContext.ReadReaderQueue();
            StopTimer();
            Resume();
        }

        public override void OnTimer()
        {
            Logger.LogError($"OnTimer() in {Name}");
            StopTimer();
            Resume();
        }

        private void Resume()
        {
            var connected = new DlProtocolLayerStateConnected(ProtocolContext);
            ChangeState(connected);
            if (!ProtocolContext.IsWriterQueueEmpty)
            {
                // The Connected state takes the waiting request off the writer queue and sends it.
                connected.OnWriterData(ProtocolContext.PeekWriterQueue());
                return;
            }

            ReadByte();
        }
    }
}
