/*
 * Builds the payloads that start and stop monitoring of a data object, for builders derived from
 * this abstract class. Each payload is seven bytes: 0x11, a function class chosen from the data
 * object type, a start or stop function code, and the 4-byte id. The string overloads reach the
 * uint overloads through ProtocolMessageBuilderHelper, which turns an id string into its number.
 */
#region

using System;
using System.Collections.Generic;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder
{
    internal abstract class MonitoringDataObjectCommandBuilder : IProtocolMessageBuilder
    {
        public abstract ProtocolMessage Build(IAppCommand deviceCommand);

        public static byte[] CreateStartMonitoring(string dataObjectId, DataObjectType dataObjectType)
        {
            return CreateStartMonitoring(ProtocolMessageBuilderHelper.GetDataObjectId(dataObjectId), dataObjectType);
        }

        public static byte[] CreateStartMonitoring(uint dataObjectId, DataObjectType dataObjectType)
        {
            var functionClass = GetFunctionClass(dataObjectType);
            var functionCode = GetStartMonitoringFunctionCode(dataObjectType);
            // Example for a Cyclic object with id 5 on a little-endian machine: 11 02 0F 05 00 00
            // 00.
            var fb = new List<byte> { 0x11, functionClass, functionCode };
            fb.AddRange(BitConverter.GetBytes(dataObjectId));
            return fb.ToArray();
        }

        public static byte[] CreateStopMonitoring(string dataObjectId, DataObjectType dataObjectType)
        {
            return CreateStopMonitoring(ProtocolMessageBuilderHelper.GetDataObjectId(dataObjectId), dataObjectType);
        }

        public static byte[] CreateStopMonitoring(uint dataObjectId, DataObjectType dataObjectType)
        {
            var functionClass = GetFunctionClass(dataObjectType);
            var functionCode = GetStopMonitoringFunctionCode(dataObjectType);
            // Same layout as the start payload; only the function code differs, 0x10 instead of
            // 0x0F.
            var fb = new List<byte> { 0x11, functionClass, functionCode };
            fb.AddRange(BitConverter.GetBytes(dataObjectId));
            return fb.ToArray();
        }

        private static byte GetStartMonitoringFunctionCode(DataObjectType dataObjectType)
        {
            // Both branches yield 0x0F, so the start code is the same for every type.
            return dataObjectType == DataObjectType.Cyclic ? (byte)0x0F : (byte)0x0F;
        }

        private static byte GetFunctionClass(DataObjectType dataObjectType)
        {
            // Cyclic objects get class 0x02; any other DataObjectType gets 0x01.
            return dataObjectType == DataObjectType.Cyclic ? (byte)0x02 : (byte)0x01;
        }

        private static byte GetStopMonitoringFunctionCode(DataObjectType dataObjectType)
        {
            // Both branches yield 0x10, so the type does not change the stop code.
            return dataObjectType == DataObjectType.Cyclic ? (byte)0x10 : (byte)0x10;
        }
    }

    internal class ProtocolMessageBuilderHelper
    {
        /// <summary>
        /// Drops the first four characters and parses the rest as a uint. A string shorter than
        /// four characters, a non-numeric tail or a value above uint.MaxValue throws.
        /// </summary>
        public static UInt32 GetDataObjectId(string dataObjectId)
        {
            return UInt32.Parse(dataObjectId.Substring(4));
        }
    }
}
