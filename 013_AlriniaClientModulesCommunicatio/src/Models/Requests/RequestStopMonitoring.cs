namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to stop monitoring one data object.
    /// </summary>
    public class RequestStopMonitoring : Request
    {
        /// <summary>
        /// Identifier of the data object.
        /// </summary>
        public string Identifier { get; set; }

        public RequestStopMonitoring()
        {
        }

        public RequestStopMonitoring(string identifier)
        {
            Identifier = identifier;
        }
    }
}
