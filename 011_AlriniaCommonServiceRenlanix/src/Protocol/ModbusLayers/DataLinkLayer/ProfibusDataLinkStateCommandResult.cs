using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers.DataLinkLayer
{
    internal class ProfibusDataLinkStateCommandResult : ProfibusDataLinkStateBase
    {
        public ProfibusDataLinkStateCommandResult(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// On error the result is taken off the queue, the failure goes up as failed data and the
        /// machine returns to the write state for the next telegram.
        /// </summary>
        public override void OnReaderCommandResult(ProtocolMessage message)
        {
            //Algorithmus Datenübertragung: Pkt 4.2 Eingang CM_PCD.cnf 
            if (message.IsError)
            {
                Log(Name + ": OnError");

                ProtocolContext.ReadReaderQueue();

                PutUp(new ProtocolMessage { IsError = true, MessageType = ProtocolMessageType.Data });

                ChangeState(new ProfibusDataLinkStateWriteData(ProtocolContext));
            }
            else
            {
                Log("OnReaderCommandResult");

                // Takes the confirmed result off the reader queue before switching state, so the
                // read state starts with a clean queue.
                ProtocolContext.ReadReaderQueue();

                ChangeState(new ProfibusDataLinkStateReadData(ProtocolContext)); //Algorithmus Datenempfang: Pkt. 4.2 Weiter geht es im Status 3

                ReadByte(); //Algorithmus Datenempfang: Pkt. 4.1 Warte auf Empfang eines Zeichens 
            }
        }
    }
}
