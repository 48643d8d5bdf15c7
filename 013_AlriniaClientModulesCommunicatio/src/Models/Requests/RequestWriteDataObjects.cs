using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a block request writing many data objects.
    /// </summary>
    public class RequestWriteDataObjects : Request
    {
        /// <summary>
        /// The data objects to write.
        /// </summary>
        public List<RequestWriteDataObject> DataObjects { get; set; }

        public RequestWriteDataObjects()
        {
        }

        public RequestWriteDataObjects(List<RequestWriteDataObject> dataObjects)
        {
            DataObjects = dataObjects;
        }
    }
}
