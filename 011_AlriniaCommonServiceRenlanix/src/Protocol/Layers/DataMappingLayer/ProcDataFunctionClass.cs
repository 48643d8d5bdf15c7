/*
 * Builds responses for process-data telegrams in the same steps as the parameter class. The
 * leading function code picks a mapper type from a four-entry table and is removed from
 * message.Data. A fresh mapper instance then maps the rest.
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
	internal class ProcDataFunctionClass : FunctionClass
	{
		private IDictionary<RenlanixFunctionCodeProcData , Type> CodeToResponseTelegramm { get; }

		public ProcDataFunctionClass()
		{
			// 0x01 maps to the raw-value read mapper, 0x0F to start monitoring, 0x10 to stop
			// monitoring and 0x11 to updates; e.g. a payload 0F 2A 00 00 00 AA reaches the
			// start-monitoring mapper as 2A 00 00 00 AA.
			CodeToResponseTelegramm = new ConcurrentDictionary<RenlanixFunctionCodeProcData , Type>();
			CodeToResponseTelegramm.Add((RenlanixFunctionCodeProcData) 0x01, typeof(ResponseReadProcRawValueMapper));
			CodeToResponseTelegramm.Add((RenlanixFunctionCodeProcData) 0x0f, typeof(ResponseProcDataStartMonitoringMapper));
			CodeToResponseTelegramm.Add((RenlanixFunctionCodeProcData) 0x10, typeof(ResponseProcDataStopMonitoringMapper));
			CodeToResponseTelegramm.Add((RenlanixFunctionCodeProcData) 0x11, typeof(ResponseProcDataUpdateMapper));
		}

		public override AppResponse CreateResponseEvent([NotNull]ProtocolMessage message)
		{
			if (message == null) throw new ArgumentNullException(nameof(message));
			byte[] data = message.Data;
			// An empty payload throws IndexOutOfRangeException here. An unmapped code yields null,
			// so the Activator call below throws ArgumentNullException.
			Type responseType = GetType((RenlanixFunctionCodeProcData )data[0]);
			message.Data = RemoveFunctionCode(data);
			return InstanceObject(responseType).ToAppResponse(message);
		}
		private static TelegrammMapper InstanceObject(Type responseEventType)
		{
			return (TelegrammMapper )Activator.CreateInstance(responseEventType);
		}

		private static byte[] RemoveFunctionCode(byte[] data)
		{
			return ByteOperations.RemoveFirstByte(data);
		}

		private Type GetType(RenlanixFunctionCodeProcData  renlanixFunctionCodeParameter)
		{
			CodeToResponseTelegramm.TryGetValue(renlanixFunctionCodeParameter, out Type result);
			return result;
		}
	}
}
