/*
 * Builds responses for move-type telegrams. The first data byte is the function code and is looked
 * up in a fixed table of mapper types. That byte is then stripped from the message, and a fresh
 * mapper instance converts the rest. Each step is logged at debug level, including the remaining
 * payload as hex.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
	internal class MoveCommandClass : FunctionClass
	{
    private readonly ILogger _logger = LoggerManager.GetLogger("MoveCommandClass");
		/// <summary>
		/// Filled once in the constructor with six function codes and not changed afterwards; a
		/// lookup of any other code returns null.
		/// </summary>
		private IDictionary<RenlanixFunctionCodeMove, Type> CodeToResponseTelegramm { get; }

		public MoveCommandClass()
		{
			CodeToResponseTelegramm = new ConcurrentDictionary<RenlanixFunctionCodeMove, Type>();
			CodeToResponseTelegramm.Add(RenlanixFunctionCodeMove.ReqLp, typeof(ResponseGetRemoteControlCommandMapper));
			CodeToResponseTelegramm.Add(RenlanixFunctionCodeMove.RelLp, typeof(ResponseReleaseRemoteControlCommandMapper));
			CodeToResponseTelegramm.Add(RenlanixFunctionCodeMove.Close, typeof(ResponseCloseCommandMapper));
			CodeToResponseTelegramm.Add(RenlanixFunctionCodeMove.Open, typeof(ResponseOpenCommandMapper));
			CodeToResponseTelegramm.Add(RenlanixFunctionCodeMove.Reset, typeof(ResponseResetCommandMapper));
			CodeToResponseTelegramm.Add(RenlanixFunctionCodeMove.Stop, typeof(ResponseStopCommandMapper));
		}

		public override AppResponse CreateResponseEvent([NotNull]ProtocolMessage message)
		{
      if (message == null) throw new ArgumentNullException(nameof(message));
			_logger.LogDebug("CreateResponseEvent");
			byte[] data = message.Data;
			// Data[0] is read here with no length check, so an empty payload throws
			// IndexOutOfRangeException and a null payload throws NullReferenceException.
			_logger.LogDebug($"FuncCode {message.Data[0]}");
			var renlanixFunctionCodeParameter = (RenlanixFunctionCodeMove) data[0];
			Type responseType = GetType(renlanixFunctionCodeParameter);
			// message.Data is replaced in place, so the mapper, and any later reader of this
			// message, sees the payload without the function code.
			message.Data = RemoveFunctionCode(data);
			_logger.LogDebug(IoUtils.ByteArrayToHexString(message.Data) ?? string.Empty);

			_logger.LogDebug($"Call InstanceObject {responseType}");
			// If the code was not in the table, responseType is null and Activator.CreateInstance
			// throws ArgumentNullException.
			var response = InstanceObject(responseType).ToAppResponse(message);
			_logger.LogDebug("Returns response");
			return response;
		}

		/// <summary>
		/// Creates a new mapper on each call through its parameterless constructor; the cast throws
		/// InvalidCastException if the type is not a TelegrammMapper.
		/// </summary>
		private static TelegrammMapper InstanceObject(Type responseEventType)
		{
			return (TelegrammMapper) Activator.CreateInstance(responseEventType);
		}

    private static byte[] RemoveFunctionCode(byte[] data) {
      return ByteOperations.RemoveFirstByte(data);
    }

		private Type GetType(RenlanixFunctionCodeMove renlanixFunctionCodeParameter)
		{
			CodeToResponseTelegramm.TryGetValue(renlanixFunctionCodeParameter, out Type result);
			return result;
		}
	}
}
