namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to restart the actuator.
    /// </summary>
    public class RequestResetActuator : Request
    {
        public RequestResetActuator()
        {
        }
    }
}
