namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// 
    /// Represents a request to read the checksum of a file on the device.
    /// 
    public class RequestReadFileCrc : Request
    {
        /// 
        /// FilePath
        /// 
        public string FilePath { get; set; }

        public RequestReadFileCrc()
        {
        }

        public RequestReadFileCrc(string filePath)
        {
            FilePath = filePath;
        }
    }
}
