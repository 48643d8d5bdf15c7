/*
 * Wraps one request for the write notifications published before and after sending.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base
{
    public class ProtocolWriteInfo<TRequest>
    {
        public TRequest Request { get; }

        public ProtocolWriteInfo(TRequest request)
        {
            Request = request;
        }
    }
}
