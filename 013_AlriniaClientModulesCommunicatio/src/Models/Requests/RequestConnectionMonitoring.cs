/*
 * Request that tells the connection layer to switch monitoring on or off through the SwitchOn
 * flag.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// 
    /// Request for MonitoringMode
    /// 
    public class RequestConnectionMonitoring:Request
    {
        /// 
        /// SwitchOn to permit Monitoring
        /// 
        public bool SwitchOn { get; set; }

        /// 
        /// Initial constructor
        /// 
        public RequestConnectionMonitoring()
        {
        }

        /// 
        /// Constructor
        /// 
        /// 
        public RequestConnectionMonitoring(bool switchOn)
        {
            // SwitchOn stays false when the parameterless constructor is used, so only this
            // overload can ask for monitoring to be on.
            SwitchOn = switchOn;
        }
    }
}
