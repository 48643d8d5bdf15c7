using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers.DataLinkLayer
{
    internal class ProfibusDataLinkStateWriteData : ProfibusDataLinkStateBase
    {
        public ProfibusDataLinkStateWriteData(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
        }

        /// <summary>
        /// Sends one telegram. The switch to CommandResult comes before WriteBytes, so the write's
        /// confirmation reaches that state.
        /// </summary>
        public override void OnWriterData(ProtocolMessage message)
        {
            Log("OnWriterData: " + Helper.BytesToString(message.Data));

            Helper.ClearWriter(ProtocolContext); //Algorithmus Datenübertragung: Pkt 4.2 Trashinhalt löschen

            ChangeState(new ProfibusDataLinkStateCommandResult(ProtocolContext)); //Weiter geht es im Status 2 mit Pkt 4.2

            WriteBytes(message.Data); //Die erste Zeicheneingabe entspricht dem Aufruf des verbundenen Dienstprimitivs: Pkt 4.1 Zeichen auf Bus senden
        }
    }
}
