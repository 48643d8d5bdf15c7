using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseListDirectory
    /// 
    public class ResponseListDirectory : Response
    {
        /// 
        /// Path
        /// 
        public string Path { get; set; }
        
        /// 
        /// DirectoryItems
        /// 
        public List<DirectoryItemInfo> DirectoryItems { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseListDirectory()
        {
        }

        /// 
        /// COnstructor
        /// 
        public ResponseListDirectory(ResponseInfo info) : base(info)
        {
        }
    }
}
