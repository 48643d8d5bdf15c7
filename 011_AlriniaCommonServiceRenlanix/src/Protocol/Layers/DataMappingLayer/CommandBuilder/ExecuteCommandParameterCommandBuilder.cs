/*
 * Turns an AppCommandExecuteCommandParameter into a Command-type ProtocolMessage. Its MessageId is
 * the numeric tail of the data object id, and its payload is a fixed 12-byte layout built around
 * that same id.
 */
#region

using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class ExecuteCommandParameterCommandBuilder : IProtocolMessageBuilder
    {
        public ProtocolMessage Build(IAppCommand deviceCommand)
        {
            var cmd = deviceCommand as AppCommandExecuteCommandParameter;
            // The first four characters of DataObjectId are skipped and the rest must parse as a
            // uint, so an id like "XXXX42" gives 42. Shorter ids or a non-numeric tail throw.
            var commandId = uint.Parse(cmd.DataObjectId.Substring(4));
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Command,
                Data = CreateReadDataObject(cmd.DataObjectId),
                MessageId = commandId,
                CommandId = deviceCommand.CommandId
            };
        }

        /// <summary>
        /// Layout: three fixed bytes, the ushort 2 (two bytes), the 4-byte id, one zero byte, then
        /// the ushort 1 (two bytes), 12 bytes in all. BitConverter writes multi-byte values in
        /// machine byte order.
        /// </summary>
        private static byte[] CreateReadDataObject(string dataObjectId)
        {
            var dataType = BitConverter.GetBytes((ushort)2);
            var fb = new List<byte> { 0x11, 0x01, 0x02 };
            fb.AddRange(dataType);
            var dataObject = ProtocolMessageBuilderHelper.GetDataObjectId(dataObjectId);
            fb.AddRange(BitConverter.GetBytes(dataObject));
            fb.Add(0x00);
            fb.AddRange(BitConverter.GetBytes((ushort)1));
            return fb.ToArray();
        }
    }
}
