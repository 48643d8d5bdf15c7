/*
 * Idle state of the data link. It sends the next outgoing message as a framed device telegram. On
 * the reading side it discards single bytes until one equals 0x00 or 0xFE, then hands over to the
 * telegram-length state, which reads the next two bytes. A read error is retried after a 100 delay
 * through OnTimer, which issues another single-byte read.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.IO;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer
{
    internal class DlProtocolLayerStateConnected : DlProtocolLayerStateBase
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DlProtocolLayerStateConnected));

        public DlProtocolLayerStateConnected(IDlProtocolContext<ProtocolMessage, ProtocolMessage> dlProtocolContext) :
            base(dlProtocolContext)
        {
        }

        public override void OnWriterData(ProtocolMessage message)
        {
            Logger.Log($"Write message: {message.MessageType}", LogLevel.Debug);
            var isExtendedRequest = IsExtendedRequest(message);

            // The extended flag comes from the dispatched message, but the bytes written are taken
            // by dequeuing the writer queue. The state changes before WriteBytes so the results of
            // the write reach the writing-data state.
            ChangeState(new DlProtocolLayerStateWritingData(ProtocolContext = ProtocolContext) { IsExtendedRequest = isExtendedRequest });
            var deviceTelegram = DeviceTelegrammBuilder.CreateDeviceTelegram(ProtocolContext.ReadWriterQueue());
            var txData = IoUtils.ByteArrayToHexString(deviceTelegram);
            Logger.LogInfo($"=> device: {txData}");
            WriteBytes(deviceTelegram);
        }

        public override void OnReaderData(ProtocolMessage message)
        {
            Logger.LogDebug($"OnReadData in DLStateConnected at {DateTime.Now} msec");
            ProtocolContext.ReadReaderQueue();

            if (NoDataAvailable(message))
            {
                Logger.LogError("Read Error in " + Name);
                StartTimer(100);
                return;
            }

            // Example: Data [0xFE] seeds ReceivedBytes with 0xFE and requests two more bytes under
            // a ReadTimeout (150) timer. Data [0x42], a null array or a two-byte array is dropped,
            // and another byte is read.
            if (!IsValidByte(message))
            {
                ReadByte();
            }
            else
            {
                ChangeState(new DlProtocolLayerStateReadTelegramLength(ProtocolContext)
                { ReceivedBytes = new List<byte> { message.Data[0] } });
                StartTimer(ReadTimeout);
                ReadBytes(2, 0);
            }
        }

        private static bool IsValidByte(ProtocolMessage message)
        {
            if (message.Data != null && message.Data.Length == 1)
            {
                var segment = message.Data[0];
                if (segment == 0x00 || segment == 0xFE) return true;
            }

            return false;
        }

        private bool NoDataAvailable(ProtocolMessage message)
        {
            return message.IsError;
        }

        public override void OnTimer()
        {
            Logger.LogError("OnTimer() in " + Name + "...");
            StopTimer();
            ReadByte();
        }
    }
}
