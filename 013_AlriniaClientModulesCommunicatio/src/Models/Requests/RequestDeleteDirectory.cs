/*
 * Request carrying the path of a directory to delete on the device; the parameterless constructor
 * leaves DirectoryPath null until it is set.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// 
    /// Represents a request a directory to delete.
    /// 
    public class RequestDeleteDirectory : Request
    {
        /// 
        /// DirectoryPath
        /// 
        public string DirectoryPath { get; set; }

        /// 
        /// Initial constructor
        /// 
        public RequestDeleteDirectory()
        {
        }

        /// 
        /// Constructor
        /// 
        /// 
        public RequestDeleteDirectory(string dirPath)
        {
            // The path is stored as given, with no check or normalization, so an empty or null
            // path is passed on unchanged.
            DirectoryPath = dirPath;
        }
    }
}
