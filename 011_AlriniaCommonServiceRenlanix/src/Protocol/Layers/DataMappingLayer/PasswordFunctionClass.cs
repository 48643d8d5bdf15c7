/*
 * Builds the response for password telegrams. Unlike the table-driven function classes, it ignores
 * the function code and always uses the user-level mapper. It drops the first data byte first, so
 * the mapper never sees it.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
	internal class PasswordFunctionClass : FunctionClass
	{
		public override AppResponse CreateResponseEvent([NotNull]ProtocolMessage message)
		{
			if (message == null) throw new ArgumentNullException(nameof(message));
			byte[] data = message.Data;
			// message.Data is overwritten in place, so the caller's message object is also left
			// without that byte.
			message.Data = RemoveFunctionCode(data);
			return InstanceObject(typeof(ResponseSetUserLevelMapper)).ToAppResponse(message);
		}
		private static TelegrammMapper InstanceObject(Type responseEventType)
		{
			return (TelegrammMapper )Activator.CreateInstance(responseEventType);
		}

    private static byte[] RemoveFunctionCode(byte[] data) {
      return ByteOperations.RemoveFirstByte(data);
    }
  }
}
