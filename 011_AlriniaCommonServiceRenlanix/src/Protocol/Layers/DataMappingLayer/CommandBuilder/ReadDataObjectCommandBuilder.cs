/*
 * Turns a read-data-object command into the request bytes of a Data protocol message. The request
 * is 0x11, a data-object type code and the read operation code, followed by the data object id.
 * IsService2X chooses the id layout: either a 16-bit id, or two zero bytes followed by the id's
 * full BitConverter bytes.
 */
using System;
using System.Collections.Generic;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal class ReadDataObjectCommandBuilder : IProtocolMessageBuilder
    {
        /// <summary>
        /// Set by the owner before Build; it selects both the type codes in GetDoType and the id
        /// layout.
        /// </summary>
        internal bool IsService2X;

        #region Implementation of IProtocolMessageBuilder

        public ProtocolMessage Build(IAppCommand deviceCommand)
        {
            var command = deviceCommand as AppCommandReadDataObject;
            return new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Data,
                Data = CreateReadDataObject(command.DataObjectId, command.DataObjectType,IsService2X),
                CommandId = deviceCommand.CommandId
            };
        }

        private static byte[] CreateReadDataObject(string dataObjectId, DataObjectType dataObjectType,bool isService2X)
        {
            var doType = GetDoType(dataObjectType, isService2X);
            var readOp = GetReadOp(dataObjectType);
            var commandBytes = new List<byte> {0x11, doType, readOp};
            var doId = ProtocolMessageBuilderHelper.GetDataObjectId(dataObjectId);
            if (isService2X)
            {
                // The cast keeps only the low 16 bits. Example on a little-endian host: Config
                // object 0x1234 with IsService2X gives [0x11, 0x08, 0x01, 0x34, 0x12].
                commandBytes.AddRange(BitConverter.GetBytes((ushort)doId));
            }
            else
            {
                commandBytes.Add(0x00);
                commandBytes.Add(0x00);
                commandBytes.AddRange(BitConverter.GetBytes(doId));
            }
            return commandBytes.ToArray();
        }

        private static byte GetReadOp(DataObjectType dataObjectType)
        {
            switch (dataObjectType)
            {
                // Any type other than Config or Process throws, Setup included, even though
                // GetDoType has codes for Setup. GetDoType runs first, so a Setup read fails here.
                case DataObjectType.Config:
                case DataObjectType.Process:
                    return 0x01;
            }
            throw new ArgumentOutOfRangeException(nameof(dataObjectType), dataObjectType, null);
        }


        private static byte GetDoType(DataObjectType dataObjectType,bool isService2X)
        {
            switch (dataObjectType)
            {
                case DataObjectType.Config:
                    if (isService2X) return 0x08;
                    return 0x01;
                case DataObjectType.Process:
                    if (isService2X) return 0x09;
                    return 0x02;
                case DataObjectType.Setup:
                    if (isService2X) return 0x0A;
                    return 0x03;
            }
            throw new ArgumentOutOfRangeException(nameof(dataObjectType), dataObjectType, null);
        }

        #endregion
    }
}
