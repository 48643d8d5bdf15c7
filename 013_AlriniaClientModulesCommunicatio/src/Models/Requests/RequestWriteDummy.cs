namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a dummy write request (keeps the connection busy, no payload).
    /// </summary>
    public class RequestWriteDummy : Request
    {
        public RequestWriteDummy()
        {
        }
    }
}
