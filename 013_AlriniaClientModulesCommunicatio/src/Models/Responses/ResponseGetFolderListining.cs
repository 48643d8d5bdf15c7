using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseGetFolderListning
    /// 
    public class ResponseGetFolderListining : Response
    {
        /// 
        /// Folder Path Value
        /// 
        public string Path { get; set; }

        /// 
        /// ResponseGetFolderListining
        /// 
        public ResponseGetFolderListining()
        {

        }
    }
}
