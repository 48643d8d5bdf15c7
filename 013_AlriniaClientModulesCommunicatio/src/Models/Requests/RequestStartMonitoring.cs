namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to start monitoring one data object.
    /// </summary>
    public class RequestStartMonitoring : Request
    {
        /// <summary>
        /// Identifier of the data object.
        /// </summary>
        public string Identifier { get; set; }

        public RequestStartMonitoring()
        {
        }

        public RequestStartMonitoring(string identifier)
        {
            Identifier = identifier;
        }
    }
}
