using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer
{
    /// <summary>
    /// The header byte of a reply was received; the next two bytes give the length. In the
    /// extended format (0xFE) they are the length, low byte first; otherwise the second of them is
    /// the length. The telegram then holds handle and type, that many data bytes and the checksum.
    /// </summary>
    internal class DlProtocolLayerStateReadTelegramLength : DlProtocolLayerStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DlProtocolLayerStateReadTelegramLength));

        public DlProtocolLayerStateReadTelegramLength(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) :
            base(protocolContext)
        {
        }

        public List<byte> ReceivedBytes { get; set; } = new List<byte>();

        public override string Name => nameof(DlProtocolLayerStateReadTelegramLength);

        public override void OnReaderData(ProtocolMessage message)
        {
            ProtocolContext.ReadReaderQueue();
            StopTimer();

            if (message.IsError || message.Data == null || message.Data.Length != 2)
            {
                Logger.LogError($"{Name}: length bytes not received");
                DlProtocolLayerStateReadTelegramData.FailRead(ProtocolContext);
                return;
            }

            ReceivedBytes.AddRange(message.Data);
            var dataLength = ReceivedBytes[0] == 0xFE
                ? ReceivedBytes[1] | (ReceivedBytes[2] << 8)
                : ReceivedBytes[2];
            // handle + type + data + 2 checksum bytes
            var remaining = 2 + dataLength + 2;

            ChangeState(new DlProtocolLayerStateReadTelegramData(ProtocolContext)
            {
                ReceivedBytes = ReceivedBytes,
                TelegramLength = ReceivedBytes.Count + remaining
            });
            StartTimer(ReadTimeout);
            ReadBytes(remaining, 0);
        }

        public override void OnTimer()
        {
            Logger.LogError($"OnTimer() in {Name}");
            StopTimer();
            DlProtocolLayerStateReadTelegramData.FailRead(ProtocolContext);
        }
    }
}
