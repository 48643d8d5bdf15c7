using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a block request stopping the monitoring of many data objects.
    /// </summary>
    public class RequestStopMonitorings : Request
    {
        /// <summary>
        /// Identifiers of the data objects.
        /// </summary>
        public List<string> Identifiers { get; set; }

        public RequestStopMonitorings()
        {
        }

        public RequestStopMonitorings(List<string> identifiers)
        {
            Identifiers = identifiers;
        }
    }
}
