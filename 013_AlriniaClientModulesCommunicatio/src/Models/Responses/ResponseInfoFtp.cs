namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseInfoFtp
    /// 
    public class ResponseInfoFtp
    {
        /// 
        /// Status 
        /// 1 (Neuer Dateidownload angefordert)
        /// 2 (Files Listing angefordert)
        /// 3 (Folder Listing angefordert
        /// 
        public uint Status { get; set; }  
        
        /// 
        /// StatusCode
        /// 
        public uint StatusCode { get; set; }
        
        /// 
        /// PacketCount
        /// 
        public uint PacketCount { get; set; }
        
        /// 
        /// PacketIdx
        /// 
        public uint PacketIdx { get; set; }
        
        /// 
        /// PacketSize
        /// 
        public uint PacketSize { get; set; }
        
        /// 
        /// PacketSizeLast
        /// 
        public uint PacketSizeLast { get; set; }

        /// 
        /// DirectoryItem
        /// 
        public DirectoryItemInfo DirectoryItem { get; set; }

        /// 
        /// Path
        /// 
        public string Path { get; set; }
        
        /// 
        /// Data
        /// 
        public byte[] Data { get; set; }

        /// 
        /// Checksum
        /// 
        public uint Checksum { get; set; }
        
        /// 
        /// NoneStream
        /// 
        public uint NoneStream { get; set; }

        /// 
        /// IsHeaderInfo
        /// 
        public bool IsHeaderInfo => PacketIdx == 0;

        /// 
        /// IsCompleted
        /// 
        public bool IsCompleted { get; set; }
    }
}
