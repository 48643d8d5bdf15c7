/*
 * Move response that carries two settable values, a RenlanixFunctionCodeMove and a
 * RemoteControlStatus, on top of AppResponseCommand, with no logic of its own.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppResponseMoveCommand : AppResponseCommand
    {
        public RenlanixFunctionCodeMove RenlanixFunctionCodeMove { get; set; }

        public RemoteControlStatus RemoteControlStatus { get; set; }
    }
}
