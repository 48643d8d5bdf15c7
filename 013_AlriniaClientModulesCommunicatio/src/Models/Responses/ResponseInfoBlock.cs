using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseInfoBlock
    /// 
    public class ResponseInfoBlock
    {
        /// 
        /// DataObjectIdType
        /// 
        public DataObjectIdType DataObjectIdType { get; set; }
        
        /// 
        /// MaxDataObjectsCount
        /// 
        public uint MaxDataObjectsCount { get; set; }
        
        /// 
        /// PacketSizeMax
        /// 
        public uint PacketSizeMax { get; set; }
        
        /// 
        /// PacketIdx
        /// 
        public uint PacketIdx { get; set; }
        
        /// 
        /// IsCompleted
        /// 
        public bool IsCompleted { get; set; }
        
        /// 
        /// DataObjectInfos
        /// 
        public List<ResponseReadDataObject> DataObjectInfos { get; set; }
    }
}
