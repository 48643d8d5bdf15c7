/*
 * Builds the fixed three-byte request 0x11, 0x05, 0x03 as a Data message tagged with the command's
 * id. Its first two bytes are the same as in the set-user-level request, which uses 0x02 as its
 * third byte.
 */
using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class ResetUserLevelCommandBuilder : IProtocolMessageBuilder
    {
        #region Implementation of IProtocolMessageBuilder

        public ProtocolMessage Build(IAppCommand deviceCommand)
        {
            // Any command that is not AppCommandResetUserLevel, null included, is rejected with
            // ArgumentException.
            if (!(deviceCommand is AppCommandResetUserLevel))
                throw new ArgumentException("deviceCommand");
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                Data = CreateResetUserLevel(),
                CommandId = deviceCommand.CommandId
            };
        }

        private static byte[] CreateResetUserLevel()
        {
            return new List<byte> { 0x11, 0x05, 0x03 }.ToArray();
        }

        #endregion
    }
}
