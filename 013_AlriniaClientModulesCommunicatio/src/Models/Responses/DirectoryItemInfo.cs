using System;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// DirectoryItemInfo
    /// 
    public class DirectoryItemInfo
    {
        /// 
        /// Name
        /// 
        public string Name { get; set; }
        
        /// 
        /// Size
        /// 
        public uint Size { get; set; }
        
        /// 
        /// LastModified
        /// 
        public DateTime LastModified { get; set; }
        
        /// 
        /// IsDirectory
        /// 
        public bool IsDirectory => (Attributes & 0x10) != 0;

        /// 
        /// Attributes
        /// 
        public uint Attributes { get; set; }
        
        /// 
        /// Path
        /// 
        public string Path { get; set; }
    }
}
