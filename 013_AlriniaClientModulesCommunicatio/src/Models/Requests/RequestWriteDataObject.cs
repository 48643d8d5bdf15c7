namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to write one data object.
    /// </summary>
    public class RequestWriteDataObject : Request
    {
        /// <summary>
        /// Identifier of the data object.
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Raw value bytes to write.
        /// </summary>
        public byte[] Value { get; set; }

        public RequestWriteDataObject()
        {
        }

        public RequestWriteDataObject(string identifier, byte[] value)
        {
            Identifier = identifier;
            Value = value;
        }
    }
}
