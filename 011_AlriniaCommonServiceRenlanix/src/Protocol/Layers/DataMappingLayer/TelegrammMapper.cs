/*
 * Base for mappers that turn a received protocol message, from which the function classes have
 * already removed the function code, into an application response.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
	public abstract class TelegrammMapper
	{
		public abstract AppResponse ToAppResponse(ProtocolMessage message);
	}
}
