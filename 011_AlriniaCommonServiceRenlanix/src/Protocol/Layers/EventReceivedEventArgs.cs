/*
 * Event arguments that carry an arbitrary received payload, Data, fixed when the object is built.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers
{
    public class EventReceivedEventArgs : EventArgs
    {
        public object Data { get; private set; }

        public EventReceivedEventArgs(object data)
        {
            Data = data;
        }
    }
}
