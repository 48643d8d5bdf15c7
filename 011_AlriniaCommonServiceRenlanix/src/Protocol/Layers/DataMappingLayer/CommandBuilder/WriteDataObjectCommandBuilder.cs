/*
 * Turns a write-data-object command carrying a raw value into the request bytes of a Data message.
 * The bytes are 0x11, a function class, the write operation code, and the data object id: 16-bit
 * when IsService2X is set, otherwise two zero bytes and the id's full BitConverter bytes. Then
 * come a 0x00 byte, an extra 0x80 byte in the 2X layout only, and finally the raw value. Only
 * Config data objects can be written.
 */
using System;
using System.Collections.Generic;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class WriteDataObjectCommandBuilder : IProtocolMessageBuilder
    {
        internal bool IsService2X;

        #region Implementation of IProtocolMessageBuilder

        public ProtocolMessage Build(IAppCommand deviceCommand)
        {
            var command = deviceCommand as AppCommandWriteDataObjectRawValue;
            // Unlike the reset-user-level builder, a command of the wrong type yields null rather
            // than an exception.
            if (command == null)
                return null;
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                Data = CreateWriteDataObject(command.DataObjectId, command.DataObjectType, command.RawValue, IsService2X),
                CommandId = deviceCommand.CommandId
            };
        }

        private static byte[] CreateWriteDataObject(string dataObjectId, DataObjectType dataObjectType, byte[] rawValue,bool isService2X)
        {
            // Runs before GetWriteOp, so every type other than Config already throws
            // ArgumentOutOfRangeException here.
            var functionClass = GetFunctionClass(dataObjectType,isService2X);
            var writeOp = GetWriteOp(dataObjectType);
            var commandBytes = new List<byte> { 0x11, functionClass, writeOp };
            var doId = ProtocolMessageBuilderHelper.GetDataObjectId(dataObjectId);
            if (isService2X)
            {
                commandBytes.AddRange(BitConverter.GetBytes((ushort)doId));
            }
            else
            {
                commandBytes.Add(0x00);
                commandBytes.Add(0x00);
                commandBytes.AddRange(BitConverter.GetBytes(doId));
            }
            commandBytes.Add(0x00);
            if (isService2X)
            {
                commandBytes.Add(0x80);
            }
            // Example on a little-endian host: Config object 0x0010 in the 2X layout with raw
            // value [0xAB] gives [0x11, 0x08, 0x02, 0x10, 0x00, 0x00, 0x80, 0xAB]. A null raw
            // value makes AddRange throw.
            commandBytes.AddRange(rawValue);
            return commandBytes.ToArray();
        }

        private static byte GetWriteOp(DataObjectType dataObjectType)
        {
            switch (dataObjectType)
            {
                case DataObjectType.Config:
                    return 0x02;
                case DataObjectType.Process:
                    throw new InvalidOperationException("this data object type do not support write operations");
            }
            throw new ArgumentOutOfRangeException(nameof(dataObjectType), dataObjectType, null);
        }

        private static byte GetFunctionClass(DataObjectType dataObjectType, bool isService2X)
        {
            switch (dataObjectType)
            {
                case DataObjectType.Config:
                    if (isService2X) return 0x08;
                    return 0x01;
            }
            throw new ArgumentOutOfRangeException(nameof(dataObjectType), dataObjectType, null);
        }

        #endregion
    }
}
