using System;
using System.Threading;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol
{
    /// <summary>
    /// A Seven protobuf request on its way through the communication manager. Requests are matched
    /// to their write notification by reference, and to their response by Request.Id.
    /// </summary>
    public class SevenProtoRequestWrapper : ICommunicationRequest
    {
        public SevenProtoRequestWrapper(Request request)
        {
            Request = request;
        }

        public Request Request { get; }

        /// <summary>
        /// Response timeout for this request; null uses the manager's ResponseTimeout.
        /// </summary>
        public TimeSpan? PreferredTimeout { get; set; }

        public ManualResetEventSlim CompletedEvent { get; } = new ManualResetEventSlim();

        public override string ToString() => Request?.ToString() ?? string.Empty;
    }
}
