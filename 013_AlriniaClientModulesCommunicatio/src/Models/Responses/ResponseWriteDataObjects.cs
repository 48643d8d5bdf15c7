/*
 * Result of a block-wise data object write, taking its block info, item list and completion flag
 * straight from the reply's InfoBlock.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response on the write request od the Dataobjects
    /// 
    public class ResponseWriteDataObjects : Response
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
        public ResponseWriteDataObjects()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseWriteDataObjects(ResponseInfo info) : base(info)
        {
            // info.InfoBlock must be set, since the next lines read its members without a null
            // check.
            InfoBlock = info.InfoBlock;
            // Unlike the read response, this takes the same list instance, so changes to either
            // list show in both.
            DataObjects = info.InfoBlock.DataObjectInfos;
            // IsCanceled is not taken from info and stays false until set.
            IsCompleted = info.InfoBlock.IsCompleted;
        }
    }
}
