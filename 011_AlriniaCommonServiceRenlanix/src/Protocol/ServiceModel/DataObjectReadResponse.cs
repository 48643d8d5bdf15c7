/*
 * Result types for reading data objects. One holds a single read with its value or error. The
 * other is a collection reply that gathers single reads and counts how many of them failed.
 */
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;

namespace Alrinia.Common.Service.Renlanix.Protocol.ServiceModel
{
    public class DataObjectReadResponse
    {
        public string DataObjectId { get; set; }
        public DataObjectType DataObjectType { get; set; }
        public string Value { get; set; }
        public bool Error { get; set; }
        public string ErrorDetails { get; set; }
    }

    public class DataObjectsReadResponse : AppResponse
    {
        public DataObjectsReadResponse()
        {
            // The list is created once here and the property has no setter, so callers can add to
            // it but cannot replace it.
            DataObjects = new System.Collections.Generic.List<AppResponseReadDataObject>();
        }
        

        public System.Collections.Generic.IList<AppResponseReadDataObject> DataObjects
        {
            get;
        }

        /// <summary>
        /// ErrorsCount matches DataObjects only when items are added through this method, because
        /// adding straight to the list skips the count. The argument must not be null.
        /// </summary>
        public void AddDataObjectReadResponse(AppResponseReadDataObject dataObjectReadResponse)
        {
            DataObjects.Add(dataObjectReadResponse);

            if (dataObjectReadResponse.Error)
            {
                ErrorsCount++;
            }
        }

        public int ErrorsCount { get; private set; }
        
        public bool IsCanceled { get; set; }
        public System.Collections.Generic.IList<Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix> AllDataObjects { get; set;}

        public AppResponseReadDataObjects ResponseReadDataObjects { get; set; }
        
    }
}
