namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// 
    /// Represents a request to read a file from the device; the device answers with chunks of data.
    /// 
    public class RequestReadFile : Request
    {
        /// 
        /// FilePath
        /// 
        public string FilePath { get; set; }

        public RequestReadFile()
        {
        }

        public RequestReadFile(string filePath)
        {
            FilePath = filePath;
        }
    }
}
