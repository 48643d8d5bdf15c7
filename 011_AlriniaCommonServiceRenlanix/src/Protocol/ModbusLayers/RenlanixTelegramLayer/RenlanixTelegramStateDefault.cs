/*
 * Telegram layer that checks and unwraps incoming device telegrams and builds outgoing ones. On
 * the reader side, a Data message is dropped if it is marked as an error or if its checksum does
 * not match. Otherwise its header and checksum are cut off and the payload goes up. On the writer
 * side, a Data message is wrapped into a telegram by DeviceTelegrammBuilder and goes down. All
 * other message types pass through unchanged.
 */
using System.Linq;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers.RenlanixTelegramLayer
{
    public class RenlanixTelegramStateDefault : MlDefaultState<ProtocolMessage, ProtocolMessage>
    {
        protected void Log(string msg, bool isInfo = false)
        {
            string logMsg = GetType().Name + ": " + msg;

            if (isInfo)
                Logger.LogInfo(logMsg);
            else
                Logger.Log(logMsg, LogLevel.Debug);
        }

        public RenlanixTelegramStateDefault(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        public override void OnReaderQueue(ProtocolMessage message)
        {
            // This runs before any branch, so it runs for every incoming message, including errors
            // and events.
            Helper.ClearReader(ProtocolContext);

            if (message.MessageType == ProtocolMessageType.Data)
            {
                Log("OnReaderQueue: " + Helper.BytesToString(message.Data));

                if (message.IsError)
                {
                    // Error messages end here and nothing is passed up, so the layer above gets no
                    // notice of the failure.
                    return;
                }

                var logData = message.Data.ToList();

                var length = logData.Count;

                // The stored checksum, as GetBcc reads it from the telegram, is compared with one
                // computed by CalculateBcc over the same bytes and length.
                ushort bcc = RenlanixProtocolHelper.GetBcc(logData, length);

                var calcBcc = RenlanixProtocolHelper.CalculateBcc(length, logData);

                if (calcBcc != bcc)
                {
                    Logger.LogError("invalid bcc");
                    return;
                }

                // Skips the 3 header bytes and drops the last 2 checksum bytes. Example: a 10-byte
                // telegram yields bytes 3 to 7, which is 5 payload bytes. Data shorter than 5
                // bytes would make GetRange throw.
                var data = logData.GetRange(3, length - 5).ToArray(); //header abschneiden 3 Bytes BCC aber

                Log("Forward to previous layer: " + Helper.BytesToString(data), true);

                PutUp(new ProtocolMessage { Data = data, MessageType = ProtocolMessageType.Data });
            }
            else //Req: Nichts behandeln, Event etc einfach weiterreichen
            {
                Log("Ohne Behandlung weiter an vorherige Schicht");

                PutUp(message);
            }
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            // Non-Data messages are passed down as the same object.
            var telegramMessage = message; //assume no change

            Helper.ClearWriter(ProtocolContext); //In dieser Schicht interessiert nur das Senden, also Trash löschen


            if (message.MessageType == ProtocolMessageType.Data) //Resp: Aufbau des Telegramms
            {
                Log("OnWriterQueue: " + Helper.BytesToString(message.Data));

                var data = DeviceTelegrammBuilder.CreateDeviceTelegram(message); //Albtelegramm erzeugen (type = master request)

                // Only Data and MessageType go into the new message. MessageId, CommandId, Tag and
                // MessageSubType of the request are not carried down.
                telegramMessage = new ProtocolMessage { Data = data, MessageType = ProtocolMessageType.Data };

                Log("Forward to next layer: " + Helper.BytesToString(data), true);
            }
            else //Req: Nichts behandeln, Event etc einfach weiterreichen
            {
                Log("Ohne Behandlung weiter an nächste Schicht");
            }
            // Every outgoing message reaches the layer below, wrapped or not.
            PutDown(telegramMessage);
        }

        private static readonly ILogger Logger = LoggerManager.GetLogger("RenlanixTelegramStateDefault");
    }
}
