namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to ask again for a pending response.
    /// </summary>
    public class RequestRefreshPending : Request
    {
        public RequestRefreshPending()
        {
        }
    }
}
