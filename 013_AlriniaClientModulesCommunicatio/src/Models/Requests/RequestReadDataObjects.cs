using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a block request reading many data objects of one type.
    /// </summary>
    public class RequestReadDataObjects : Request
    {
        /// <summary>
        /// Data object type of the block, e.g. "PRM".
        /// </summary>
        public string IdType { get; set; }

        /// <summary>
        /// Identifiers to read; empty reads all of the type.
        /// </summary>
        public List<string> dataObjectIds { get; set; }

        public RequestReadDataObjects()
        {
        }

        public RequestReadDataObjects(string idType, List<string> dataObjectIds)
        {
            IdType = idType;
            this.dataObjectIds = dataObjectIds;
        }
    }
}
