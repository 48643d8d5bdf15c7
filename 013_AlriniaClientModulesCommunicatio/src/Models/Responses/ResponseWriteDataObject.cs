/*
 * Result of writing one data object, keeping the value bytes the reply echoes back.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response on the writing of the dataobject
    /// 
    public class ResponseWriteDataObject : DataObjectResponse
    {
        /// 
        /// Value
        /// 
        public byte[] Value { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseWriteDataObject()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseWriteDataObject(ResponseInfo info) : base(info)
        {
            // Without a data object part Value stays null; the identifier handling lies in the
            // DataObjectResponse base.
            if (info.dataObject == null) return;
            // The array is shared with info.dataObject, not copied.
            Value = info.dataObject.Value;
        }
    }
}
