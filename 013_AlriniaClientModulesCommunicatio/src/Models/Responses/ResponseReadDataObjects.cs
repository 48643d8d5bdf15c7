/*
 * Result of a block-wise data object read: it keeps the block info and builds its own list of the
 * read objects. Each item is one ResponseReadDataObject, and IsCanceled and IsCompleted are left
 * for the caller to set.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response on the reading of the blockwise Dataobjects.
    /// 
    public class ResponseReadDataObjects : Response
    {
        /// 
        /// DataObjects
        /// 
        public List<ResponseReadDataObject> DataObjects { get; set; }
        
        /// 
        /// IsCanceled
        /// 
        public bool IsCanceled { get; set; }
        
        /// 
        /// IsCompleted
        /// 
        public bool IsCompleted { get; set; }
        
        /// 
        /// InfoBlock
        /// 
        public ResponseInfoBlock InfoBlock { get; set; }
        
        /// 
        /// Initial constructor
        /// 
        public ResponseReadDataObjects()
        {
        }

        /// 
        /// ResponseReadDataObjects
        /// 
        public ResponseReadDataObjects(ResponseInfo info) : base(info)
        {
            // Past this check InfoBlock and DataObjects are always assigned.
            if (info == null) return;
            // InfoBlock may itself be null, in which case the list below stays empty.
            InfoBlock = info.InfoBlock;
            // A new list is made, so adding to or removing from DataObjects leaves
            // InfoBlock.DataObjectInfos unchanged, though both hold the same item objects.
            DataObjects = new List<ResponseReadDataObject>();
            // A missing block or item list gives an empty, non-null list rather than null.
            if (InfoBlock?.DataObjectInfos != null)
                DataObjects.AddRange(info.InfoBlock.DataObjectInfos);
        }
    }
}
