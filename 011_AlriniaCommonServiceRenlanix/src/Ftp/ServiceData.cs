using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    /// Class that contains the response of a service command
    /// </summary>
    public class ServiceData
    {
        /// <summary>
        /// Property that tells if the previous command was accepted by the actuator
        /// </summary>
        public Ac2ResultCode AcResult { get; set; }
    }
}
