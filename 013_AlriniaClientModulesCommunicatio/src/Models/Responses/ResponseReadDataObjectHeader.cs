using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// ResponseReadDataObjectHeader
    /// 
    public class ResponseReadDataObjectHeader:Response
    {
        /// 
        /// IdType
        /// 
        public string IdType { get; set; }
        
        /// 
        /// Version low
        /// 
        public int DataDefinitionVersionLow { get; set; }
        
        /// 
        /// Version high
        /// 
        public int DataDefinitionVersionHigh { get; set; }
        
        /// 
        /// Anzahl Containing Data Objects. 
        /// 
        public int DataObectsCount { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseReadDataObjectHeader()
        {
        }
    }
}
