namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to let the device write its event log file.
    /// </summary>
    public class RequestUpdateEventLogFile : Request
    {
        public RequestUpdateEventLogFile()
        {
        }
    }
}
