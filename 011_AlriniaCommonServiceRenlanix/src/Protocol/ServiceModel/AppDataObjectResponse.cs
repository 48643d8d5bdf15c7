using System;

namespace Alrinia.Common.Service.Renlanix.Protocol.ServiceModel
{
    
    /// <summary>
    /// Base for responses about one data object, given by both numeric and string id.
    /// </summary>
    public class AppDataObjectResponse : AppResponse
    {
        public int DataObjectIdNum { get; set; }
        public string DataObjectId { get; set; }
        public DataDefinition.Base.Enums.DataObjects.DataObjectType DataObjectType { get; set; }
        public DateTime? UpdateTime { get; set; }
        public string ErrorDetails { get; set; }
    }
    

}
