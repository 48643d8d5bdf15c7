/*
 * Request naming one file to delete by its path; without the argument FilePath stays null.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// 
    /// Represents a request to delete file.
    /// 
    public class RequestDeleteFile : Request
    {
        /// 
        /// FilePath
        /// 
        public string FilePath { get; set; }

        /// 
        /// Initial constructor
        /// 
        public RequestDeleteFile()
        {
        }

        /// 
        /// Constructor
        /// 
        public RequestDeleteFile(string filePath)
        {
            // The path is stored as given, with no validation, so null or an empty string is
            // passed on unchanged.
            FilePath = filePath;
        }
    }
}
