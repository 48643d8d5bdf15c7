/*
 * Maps an AppCommandMove to a Data-type ProtocolMessage carrying a three-byte payload that ends
 * with the move function code. Any other command type yields null, and no MessageId is set.
 */
#region

using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class ExecuteMoveCommandBuilder : IProtocolMessageBuilder
    {
        public ProtocolMessage Build(IAppCommand deviceCommand)
        {
            var appMove = deviceCommand as AppCommandMove;
            return appMove == null
                ? null
                : new ProtocolMessage
                {
                    MessageType = ProtocolMessageType.Data,
                    Data = CreateReadDataObject(appMove.FunctionCodeMove),
                    CommandId = deviceCommand.CommandId
                };
        }

        /// <summary>
        /// The enum value is cast to byte, so only its low eight bits reach the payload. The two
        /// leading bytes are fixed.
        /// </summary>
        private static byte[] CreateReadDataObject(RenlanixFunctionCodeMove functionCodeMove)
        {
            return new List<byte> {0x11, 0x04, (byte) functionCodeMove}.ToArray();
        }
    }
}
