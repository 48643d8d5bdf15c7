namespace Alrinia.Client.Modules.Communication.Common.Logic.Base
{
    /// <summary>
    /// Turns a request into protocol bytes (without frame) and frame content into a response.
    /// </summary>
    public interface IProtocolInterpreter<TRequest, TResponse>
    {
        byte[] Encode(TRequest request);

        TResponse Decode(byte[] data);
    }
}
