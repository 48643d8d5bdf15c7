using System.Threading;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Protocol.Models
{
    /// <summary>
    /// A protobuf request queued on the protobuf manager; CompletedEvent is set once its response
    /// arrived or the wait ended.
    /// </summary>
    public class ImaticRequest : ICommunicationRequest
    {
        public ImaticRequest(Alrinia.Client.Modules.Communication.Imatic.Protocol.Request request)
        {
            Request = request;
        }

        public Alrinia.Client.Modules.Communication.Imatic.Protocol.Request Request { get; }

        public ManualResetEventSlim CompletedEvent { get; } = new ManualResetEventSlim();

        public override string ToString()
        {
            return Request?.ToString();
        }
    }
}
