using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
	/// 
	/// Read Dataobject Response ist blockweise geschehen.
	/// 
	public class ResponseReadDataObjectsChunk : Response
	{
	    /// 
	    /// ResponseReadDataObjectsChunk
	    /// 
	    public ResponseReadDataObjectsChunk()
		{
		}

        /// 
        /// ResponseReadDataObjectsChunk
        /// 
		public ResponseReadDataObjectsChunk(ResponseInfo info) : base(info)
		{
        }
    }
}
