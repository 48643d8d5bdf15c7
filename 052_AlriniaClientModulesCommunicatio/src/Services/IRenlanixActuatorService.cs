using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services
{
    /// <summary>
    /// The actuator commands a Renlanix faceplate sends: move commands, remote control request and
    /// release, connection monitoring and command parameters.
    /// </summary>
    public interface IRenlanixActuatorService
    {
        Task<Response> OpenCommandAsync();

        Task<Response> CloseCommandAsync();

        Task<Response> StopCommandAsync();

        Task<Response> ResetCommandAsync();

        /// <summary>
        /// Asks the device for remote control.
        /// </summary>
        Task<Response> RequestCommandAsync();

        /// <summary>
        /// Gives remote control back to the device.
        /// </summary>
        Task<Response> ReleaseCommandAsync();

        Task<Response> SwitchConnectionMonitoringAsync(RequestConnectionMonitoring request);

        /// <summary>
        /// Triggers a command parameter (writes 1 to it) and waits for the reply.
        /// </summary>
        Response WriteCommandParameter(string identifier);
    }
}
