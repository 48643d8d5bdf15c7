/*
 * Base reply for a single data object operation. It names the object by text id, numeric id and
 * type, and can add an update time and error details.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Protocol.ServiceModel
{
    
    public class AppDataObjectResponse : AppResponse
    {
        public int DataObjectIdNum { get; set; }
        public string DataObjectId { get; set; }
        public Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType DataObjectType { get; set; }
        public DateTime? UpdateTime { get; set; }
        public string ErrorDetails { get; set; }
    }
    

}
