/*
 * Translates in both directions: an app command becomes a TRequestMessage, and a TResponseMessage
 * becomes an AppResponse.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol
{
    public interface IDeviceCommandMapper<out TRequestMessage, in TResponseMessage>
    {
        TRequestMessage MapCommandToMessage(IAppCommand deviceCommand);
        AppResponse MapMessageToCommandResponse(TResponseMessage message);
    }
}
