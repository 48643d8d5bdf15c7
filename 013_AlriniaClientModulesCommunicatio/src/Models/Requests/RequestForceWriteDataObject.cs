namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to write one data object with the force flag set (written even where a normal write is refused).
    /// </summary>
    public class RequestForceWriteDataObject : Request
    {
        /// <summary>
        /// Identifier of the data object.
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Raw value bytes to write.
        /// </summary>
        public byte[] Value { get; set; }

        public RequestForceWriteDataObject()
        {
        }

        public RequestForceWriteDataObject(string identifier, byte[] value)
        {
            Identifier = identifier;
            Value = value;
        }
    }
}
