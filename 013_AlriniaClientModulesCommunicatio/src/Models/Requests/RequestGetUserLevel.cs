namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to read the current user level.
    /// </summary>
    public class RequestGetUserLevel : Request
    {
        public RequestGetUserLevel()
        {
        }
    }
}
