using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a block request starting the monitoring of many data objects.
    /// </summary>
    public class RequestStartMonitorings : Request
    {
        /// <summary>
        /// Identifiers of the data objects.
        /// </summary>
        public List<string> Identifiers { get; set; }

        public RequestStartMonitorings()
        {
        }

        public RequestStartMonitorings(List<string> identifiers)
        {
            Identifiers = identifiers;
        }
    }
}
