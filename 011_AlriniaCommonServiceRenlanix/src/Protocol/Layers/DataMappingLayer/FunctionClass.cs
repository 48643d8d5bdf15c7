/*
 * Base for per-function-class response builders, each turning a received protocol message into an
 * application response; FunctionClassFactory picks the implementation.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
	internal abstract class FunctionClass
	{
		public abstract AppResponse CreateResponseEvent([NotNull] ProtocolMessage message);
	}
}
