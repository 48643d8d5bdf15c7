using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers.DataLinkLayer
{
    /// <summary>
    /// Collects one telegram. A new instance is created for each telegram, so the buffer is empty
    /// and 8 is only a placeholder length until three bytes have arrived.
    /// </summary>
    internal class ProfibusDataLinkStateReadData : ProfibusDataLinkStateBase
    {
        public ProfibusDataLinkStateReadData(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
            ReceivedData = new List<byte>();
            _telLen = 8;
        }

        public override void OnReaderData(ProtocolMessage message)
        {
            // Null data marks a failed read. The collected bytes go up with IsError set, and the
            // machine returns to the write state.
            var isError = message.Data == null;

            Log("OnReaderData: " + Helper.BytesToString(message.Data));

            Helper.ClearReader(ProtocolContext); //Algorithmus Datenempfang: Pkt 4.2 Trashinhalt löschen

            if (!isError)
            {
                ReceivedData.AddRange(message.Data);
            }

            if (isError || ReceivedData.Count == _telLen) //Habe den CRC Wert in die Telegrammlänge inkludiert
            {
                byte[] logData = ReceivedData.ToArray();

                PutUp(new ProtocolMessage { Data = logData, IsError = isError, MessageType = ProtocolMessageType.Data });

                ChangeState(new ProfibusDataLinkStateWriteData(ProtocolContext)); //Algorithmus Datenempfang: Pkt. 4.1
            }
            else
            {
                if (ReceivedData.Count == 3) //Habe nun alle Bytes, die für die Ermittlung der Telegrammlänge benötigt werden
                {
                    if (ReceivedData[0] == 0xFE) //erweitertes Format
                    {
                        // In extended format, bytes 1 and 2 hold the length, low byte first, which
                        // matches the builder on little-endian hosts. Example: FE 10 00 gives 16 +
                        // 7 = 23 bytes.
                        _telLen = (ReceivedData[2] << 8) + ReceivedData[1];
                    }
                    else
                    {
                        // In default format, byte 2 is the length field, which the builder writes
                        // as payload length minus 2. Example: 6 payload bytes give 4 + 7 = 11
                        // bytes in all.
                        _telLen = ReceivedData[2];
                    }

                    _telLen += 7; //7 fixe Bytes

                    Log(string.Format("OnReaderData: Telegrammlänge = {0}", _telLen), true);

                    //lese restliche Bytes
                    var rest = _telLen - 3;

                    ReadBytes(rest, 0); //Algorithmus Datenempfang: Pkt. 4.1 Warte auf Empfang eines Bytes bis Timeout
                }
                else
                {
                    ReadByte(); //Algorithmus Datenempfang: Pkt. 4.1 Warte auf Empfang eines Zeichens 
                }
            }
        }

        public List<byte> ReceivedData { get; set; }

        private int _telLen = 0;
    }
}
