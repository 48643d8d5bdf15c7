using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base
{
    /// <summary>
    /// Request/response service of a connected actuator.
    /// </summary>
    public interface IActuatorService
    {
        /// <summary>
        /// Raised after a request has been written to the device.
        /// </summary>
        IObservable<ProtocolWriteInfo<Request>> MessageSentInfo { get; }

        /// <summary>
        /// Every response received from the device.
        /// </summary>
        IObservable<Response> ResponseReceived { get; }

        /// <summary>
        /// Queues the request for sending.
        /// </summary>
        void Send(Request request);

        /// <summary>
        /// Writes the request at once, bypassing the queue.
        /// </summary>
        void WriteMessage(Request request);

        /// <summary>
        /// Sends the request and completes with its response (null on timeout).
        /// </summary>
        Task<Response> SendAsync(Request request, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Sends the request on subscription and emits each response belonging to it.
        /// </summary>
        IObservable<Response> SendObservable(Request request);
    }
}
