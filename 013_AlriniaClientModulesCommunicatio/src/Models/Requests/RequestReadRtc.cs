namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to read the real time clock.
    /// </summary>
    public class RequestReadRtc : Request
    {
        public RequestReadRtc()
        {
        }
    }
}
