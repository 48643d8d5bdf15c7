namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to reset the user level to its default.
    /// </summary>
    public class RequestResetUserLevel : Request
    {
        public RequestResetUserLevel()
        {
        }
    }
}
