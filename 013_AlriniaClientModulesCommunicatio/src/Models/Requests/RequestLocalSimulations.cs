using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a block request simulating many data objects.
    /// </summary>
    public class RequestLocalSimulations : Request
    {
        /// <summary>
        /// The data objects to simulate.
        /// </summary>
        public List<RequestLocalSimulation> DataObjects { get; set; }

        public RequestLocalSimulations()
        {
        }

        public RequestLocalSimulations(List<RequestLocalSimulation> dataObjects)
        {
            DataObjects = dataObjects;
        }
    }
}
