/*
 * Base for requests that carry their own cancellation source and a completion event. ToString
 * serializes the public state to JSON, and JsonIgnore excludes the token and the event.
 */
using System.Threading;
using Newtonsoft.Json;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Requests
{
    public abstract class RequestBase
    {
        protected CancellationTokenSource CancellationTokenSource { get; } = new CancellationTokenSource();

        [JsonIgnore]
        public CancellationToken CancellationToken => CancellationTokenSource.Token;

        [JsonIgnore]
        public ManualResetEventSlim CompletedEvent { get; } = new ManualResetEventSlim();

        public bool HasAdditionalMessage { get; }

        public void Cancel()
        {
            CancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Despite its name, Reset sets CompletedEvent, which releases any thread waiting on it,
        /// and does not clear it.
        /// </summary>
        public void Reset()
        {
            CompletedEvent.Set();
        }

        public override string ToString() => JsonConvert.SerializeObject(this);
    }
}
