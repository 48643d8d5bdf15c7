using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response for ResponseUpdateDataObject
    /// 
    public class ResponseUpdateDataObject : ResponseReadDataObject
    {
        /// 
        /// Initial constructor
        /// 
        public ResponseUpdateDataObject()
        {
        }

        /// 
        /// Constructor
        /// 
        public ResponseUpdateDataObject(ResponseInfo info) : base(info)
        {
        }
    }
}
