using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.FX.Logic.Devices.Imatic.FirmwareUpdate.Legacy
{
    /// <summary>
    /// Lets a firmware updater ask the user to act (for example to power-cycle the device) and
    /// waits until the user has confirmed.
    /// </summary>
    public interface IFirmwareUpdateUserAction
    {
        Task<bool> PromptUserAsync(string message);
    }
}
