/*
 * Builds the fixed three-byte Data message for an AppCommandGetUserLevel.
 */
#region

using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class GetUserLevelCommandBuilder : IProtocolMessageBuilder
    {
        public ProtocolMessage Build(IAppCommand deviceCommand)
        {
            // Unlike the sibling builders, which return null for a command of the wrong type, this
            // one throws. Callers must route only this command type here.
            if (!(deviceCommand is AppCommandGetUserLevel))
            {
                throw new ArgumentException(nameof(deviceCommand));
            }

            return new ProtocolMessage
                        {
                            MessageType = ProtocolMessageType.Data,
                            Data = CreateGetUserLevel(),
                            CommandId = deviceCommand.CommandId
                        };
        }

        /// <summary>
        /// The payload carries no arguments, so every request is identical apart from CommandId.
        /// </summary>
        private static byte[] CreateGetUserLevel()
        {
            return new List<byte> { 0x11, 0x05, 0x01 }.ToArray();
        }
    }
}
