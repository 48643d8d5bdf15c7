using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer
{
    /// <summary>
    /// Collects the rest of a reply telegram. A complete telegram with a valid checksum goes up
    /// without its 3 header bytes and its 2 checksum bytes; a broken one goes up as an error and the
    /// port is cleared.
    /// </summary>
    internal class DlProtocolLayerStateReadTelegramData : DlProtocolLayerStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DlProtocolLayerStateReadTelegramData));

        public DlProtocolLayerStateReadTelegramData(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) :
            base(protocolContext)
        {
        }

        public List<byte> ReceivedBytes { get; set; } = new List<byte>();

        /// <summary>
        /// Number of bytes of the whole telegram, header and checksum included.
        /// </summary>
        public int TelegramLength { get; set; }

        public override string Name => nameof(DlProtocolLayerStateReadTelegramData);

        public override void OnReaderData(ProtocolMessage message)
        {
            ProtocolContext.ReadReaderQueue();

            if (message.IsError || message.Data == null)
            {
                StopTimer();
                Logger.LogError($"{Name}: telegram data not received");
                FailRead(ProtocolContext);
                return;
            }

            ReceivedBytes.AddRange(message.Data);
            if (ReceivedBytes.Count < TelegramLength)
            {
                // The rest is still on its way.
                ReadBytes(TelegramLength - ReceivedBytes.Count, 0);
                return;
            }

            StopTimer();
            var telegram = ReceivedBytes.GetRange(0, TelegramLength);
            Logger.LogInfo($"<= device: {IoUtils.ByteArrayToHexString(telegram.ToArray())}");
            if (RenlanixProtocolHelper.CalculateBcc(telegram.Count, telegram) != RenlanixProtocolHelper.GetBcc(telegram, telegram.Count))
            {
                Logger.LogError($"{Name}: invalid checksum");
                FailRead(ProtocolContext);
                return;
            }

            ChangeState(new DlProtocolLayerStateConnected(ProtocolContext));
            PutUp(new ProtocolMessage { Data = telegram.GetRange(3, telegram.Count - 5).ToArray(), MessageType = ProtocolMessageType.Data });
            ReadByte();
        }

        public override void OnTimer()
        {
            Logger.LogError($"OnTimer() in {Name}");
            StopTimer();
            FailRead(ProtocolContext);
        }

        /// <summary>
        /// Reports a failed read upward and clears the port: bytes are read and dropped until the
        /// line stays quiet.
        /// </summary>
        internal static void FailRead(IDlProtocolContext<ProtocolMessage, ProtocolMessage> context)
        {
            context.ChangeState(new DlProtocolLayerClearPort(context));
            context.PutUp(new ProtocolMessage { IsError = true, MessageType = ProtocolMessageType.Data });
            context.StartTimer(300);
            context.ReadByte(int.MaxValue);
        }
    }
}
