using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.StatusInterface;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.StatusInterface
{
    /// <summary>
    /// Imatic actuators use the shared status interface logic unchanged.
    /// </summary>
    public class StatusInterfaceViewModelImatic : StatusInterfaceViewModel
    {
        public StatusInterfaceViewModelImatic(ActuatorViewModel actuatorViewModel) : base(actuatorViewModel)
        {
        }
    }
}
