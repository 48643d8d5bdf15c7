namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to read one data object.
    /// </summary>
    public class RequestReadDataObject : Request
    {
        /// <summary>
        /// Identifier of the data object, e.g. "PRM1234".
        /// </summary>
        public string Identifier { get; set; }

        public RequestReadDataObject()
        {
        }

        public RequestReadDataObject(string identifier)
        {
            Identifier = identifier;
        }
    }
}
