namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus
{
    /// <summary>
    /// Pairs a written fieldbus request with the response that answers it.
    /// </summary>
    public class FieldBusCommunicationObserver<TRequest, TResponse>
    {
        public FieldBusCommunicationObserver(TRequest request, TResponse response)
        {
            Request = request;
            Response = response;
        }

        public TRequest Request { get; }

        public TResponse Response { get; }
    }
}
