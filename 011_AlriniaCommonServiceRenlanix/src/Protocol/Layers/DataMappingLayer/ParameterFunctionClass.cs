/*
 * Builds responses for parameter telegrams. The first data byte selects a mapper type: 0x01 the
 * raw-value read mapper and 0x02 the write mapper. That byte is stripped from message.Data, and a
 * new instance of the chosen mapper converts the shortened message.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
	internal class ParameterFunctionClass : FunctionClass
	{
    private IDictionary<RenlanixFunctionCodeParameter , Type> CodeToResponseTelegramm { get; }

		public ParameterFunctionClass()
		{
			CodeToResponseTelegramm = new ConcurrentDictionary<RenlanixFunctionCodeParameter , Type>();
			CodeToResponseTelegramm.Add((RenlanixFunctionCodeParameter) 0x01, typeof(ResponseReadDataObjectRawValueMapper));
			CodeToResponseTelegramm.Add((RenlanixFunctionCodeParameter) 0x02, typeof(ResponseWriteDataObjectRawValueMapper));
		}

		public override AppResponse CreateResponseEvent([NotNull]ProtocolMessage message)
		{
			if (message == null) throw new ArgumentNullException(nameof(message));
			byte[] data = message.Data;
			// Data[0] is read with no length check, so an empty payload throws
			// IndexOutOfRangeException before anything is changed.
			Type responseType = GetType((RenlanixFunctionCodeParameter )data[0]);
			message.Data = RemoveFunctionCode(data);
			// For a code other than 0x01 or 0x02 the lookup gives null and
			// Activator.CreateInstance throws ArgumentNullException, after message.Data has
			// already been shortened.
			return InstanceObject(responseType).ToAppResponse(message);
		}
		private static byte[] RemoveFunctionCode(byte[] data) 
		{
			return ByteOperations.RemoveFirstByte(data);
		}

		private static TelegrammMapper InstanceObject(Type responseEventType)
		{
			return (TelegrammMapper )Activator.CreateInstance(responseEventType);
		}

		private Type GetType(RenlanixFunctionCodeParameter  renlanixFunctionCodeParameter)
		{
			CodeToResponseTelegramm.TryGetValue(renlanixFunctionCodeParameter , out Type result);
			return result;
		}
	}
}
