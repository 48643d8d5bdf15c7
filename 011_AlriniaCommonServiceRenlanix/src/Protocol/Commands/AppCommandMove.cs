/*
 * Command that carries a caller-set RenlanixFunctionCodeMove value and adds no constructor or
 * logic beyond AppCommand.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppCommandMove : AppCommand
    {
        public RenlanixFunctionCodeMove FunctionCodeMove { get; set; }
    }
}
