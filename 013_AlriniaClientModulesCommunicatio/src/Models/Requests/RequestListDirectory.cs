namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// 
    /// Represents a request to list the items of a directory on the device.
    /// 
    public class RequestListDirectory : Request
    {
        /// 
        /// DirectoryPath
        /// 
        public string DirectoryPath { get; set; }

        public RequestListDirectory()
        {
        }

        public RequestListDirectory(string directoryPath)
        {
            DirectoryPath = directoryPath;
        }
    }
}
