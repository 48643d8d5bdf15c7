using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Interfaces
{
    /// <summary>
    /// A serial number with the state of its last check and the message for that state.
    /// </summary>
    public interface ISerialNumber
    {
        string Number { get; set; }

        SerialNumberStates State { get; set; }

        string ErrorMessage { get; set; }
    }
}
