using System.Threading;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base
{
    /// <summary>
    /// A request handled by a communication manager. CompletedEvent is set once the request is
    /// answered, cancelled or timed out; a set event means the request is no longer sent.
    /// </summary>
    public interface ICommunicationRequest
    {
        ManualResetEventSlim CompletedEvent { get; }
    }
}
