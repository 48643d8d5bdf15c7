/*
 * Widens the protocol context for the top layer with a settable command mapper and Invoke methods
 * for data object responses, operation responses, events, device-not-responding and
 * communication-ready; the last takes ConnectionEventArgs that default to null.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.Context
{
    public interface ITopProtocolContext<TRequestMessage, TResponseMessage> : IProtocolContext<TRequestMessage, TResponseMessage>
    {
        IDeviceCommandMapper<TRequestMessage,TResponseMessage> CommandMapper { get; set; }
        void InvokeDataObjectReceived(AppResponse message);
        void InvokeExecuteOperationReceived(AppResponse message);
        void InvokeEventReceived(object message);
        void InvokeDeviceNotResponding();
        void InvokeCommunicationReady(ConnectionEventArgs connectionEventArgs = null);
    }
}
