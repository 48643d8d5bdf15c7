/*
 * Drains leftover input from the port. Each byte that arrives is thrown away, a new single-byte
 * read is issued and a 300 timer is restarted, so the timer fires only once the line stays quiet.
 * On that timeout the state cancels the pending read. If the cancel succeeds, the timer is armed
 * again. Otherwise a queued outgoing message is sent through the writing-data state, or, if
 * nothing is queued, the layer goes back to the connected state.
 */
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using System.Threading.Tasks;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer
{
    internal class DlProtocolLayerClearPort : DlProtocolLayerStateConnected
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DlProtocolLayerClearPort));

        public DlProtocolLayerClearPort(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) : base(
            protocolContext)
        {
        }

        public override string Name => nameof(DlProtocolLayerClearPort);

        public override void OnReaderData(ProtocolMessage message)
        {
            Logger.LogDebug($"{Name} : OnReaderData() Task-Id: {Task.CurrentId}");
            // The byte that arrived is dequeued and dropped; its content is never inspected.
            ProtocolContext.ReadReaderQueue();
            StopTimer();
            StartTimer(300);
            ReadByte();
        }

        public override void OnTimer()
        {
            Logger.LogError($"OnTimer() in {Name}...");

            StopTimer();
            ChangeState(new DlProtocolLayerStateReadError(ProtocolContext));

            // The switch to the read-error state has already happened. Only the cancel-succeeded
            // branch keeps it, with a new timer; the other branches replace it again.
            if (!ProtocolContext.CancelRead())
            {
                if (!ProtocolContext.IsWriterQueueEmpty)
                {
                    var data = ProtocolContext.ReadWriterQueue();
                    var isExtendedRequest = IsExtendedRequest(data);
                    // The state changes before WriteBytes, so whatever the write puts on the
                    // reader queue is handled by the writing-data state.
                    ChangeState(new DlProtocolLayerStateWritingData(ProtocolContext
                    = ProtocolContext) { IsExtendedRequest = isExtendedRequest });
                    var deviceTelegram = DeviceTelegrammBuilder.CreateDeviceTelegram(data);
                    var txData = IoUtils.ByteArrayToHexString(deviceTelegram);
                    Logger.Log($"=> device: {txData}", LogLevel.Debug);
                    WriteBytes(deviceTelegram);
                }
                else
                {
                    ChangeState(new DlProtocolLayerStateConnected(ProtocolContext));
                }
            }
            else
            {
                StartTimer(300);
            }
        }
    }
}
