/*
 * Assembles a Modbus reply from reader data and hands it upward once complete. Single bytes are
 * read until the third byte exposes the function code, which fixes the telegram length, and then
 * the remainder is requested in one read. The finished or failed reply goes up, and the machine
 * returns to the write state.
 */
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers.DataLinkLayer
{
    internal class ModbusDataLinkStateReadData : ModbusDataLinkStateBase
    {
        public ModbusDataLinkStateReadData(IDlProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
            : base(protocolContext)
        {
            ReceivedData = new List<byte>();
            // This is a provisional length, used until three bytes have arrived and the function
            // code sets the real one.
            _telLen = 8;
        }

        public override void OnReaderData(ProtocolMessage message)
        {
            // A null payload counts as a failed read, and whatever was collected so far still goes
            // up, flagged as an error.
            var isError = message.Data == null;

            Log("OnReaderData: " + Helper.BytesToString(message.Data));

            Helper.ClearReader(ProtocolContext);

            if (!isError)
            {
                ReceivedData.AddRange(message.Data);
            }

            if (isError || ReceivedData.Count == _telLen)
            {
                byte[] logData = ReceivedData.ToArray();

                // The error flag also carries _isErrorReply, so an exception reply goes up as
                // failed data with its bytes kept.
                PutUp(new ProtocolMessage { Data = logData, IsError = isError || _isErrorReply, MessageType = ProtocolMessageType.Data });

                ChangeState(new ModbusDataLinkStateWriteData(ProtocolContext));
            }
            else
            {
                if (ReceivedData.Count == 3)
                {
                    var functionCode = ReceivedData[1];
                    switch (functionCode)
                    {
                        case 0x03: //ReadHoldingRegister
                            // This adds the byte count, address, function code, count byte and
                            // 2-byte CRC, so a count of 4 gives 9.
                            _telLen = ReceivedData[2] + 5;
                            break;

                        case 0x10: //WriteMultipleRegisters
                            _telLen = 8;
                            break;

                        default:
                            //ERROR: an exception reply ends after its code and the 2-byte CRC.
                            _isErrorReply = true;
                            _telLen = 5;
                            break;
                    }

                    Log(string.Format("OnReaderData: Telegrammlänge = {0}", _telLen), true);

                    //lese restliche Bytes
                    var rest = _telLen - 3;

                    // With a length of 9, this requests 9 - 3 = 6 more bytes.
                    ReadBytes(rest, 0);
                }
                else
                {
                    // Fewer than three bytes have arrived, so reading continues one byte at a time
                    // until the header is complete.
                    ReadByte();
                }
            }
        }

        public List<byte> ReceivedData { get; set; }

        private int _telLen = 0;

        private bool _isErrorReply;
    }
}
