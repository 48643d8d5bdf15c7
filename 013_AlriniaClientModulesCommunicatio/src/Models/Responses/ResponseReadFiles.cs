using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response on the reading of the folder
    /// 
    public class ResponseReadFiles : Response
    {
        /// 
        /// Path
        /// 
        public string Path { get; set; }
        
        /// 
        /// FilesData
        /// 
        public Dictionary<string, byte[]> FilesData { get; set; }
        
        /// 
        /// IsCancelled
        /// 
        public bool IsCancelled { get; set; }
        
        /// 
        /// Initial constructor
        /// 
        public ResponseReadFiles()
        {
        }
    }
}
