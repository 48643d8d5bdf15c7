/*
 * Picks the status interface view model class from the runtime type of the actuator. Imatic
 * actuators get the Imatic view, other actuators deriving from AlriniaActuatorBase get the
 * Renlanix view, and any other type throws NotSupportedException.
 */
using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.StatusInterface;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.StatusInterface;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.StatusInterface;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.StatusInterface
{
    public class StatusInterfaceViewModelFactory
    {
        public static StatusInterfaceViewModel Create(ActuatorViewModel actuatorViewModel)
        {
            var actuator = actuatorViewModel.Actuator;

            // Keep this check first: if ImaticActuator also derives from AlriniaActuatorBase,
            // swapping the order would give it the Renlanix view.
            if (actuator is ImaticActuator)
            {
                return new StatusInterfaceViewModelImatic(actuatorViewModel);
            }

            if (actuator is AlriniaActuatorBase)
            {
                return new StatusInterfaceViewModelRenlanix(actuatorViewModel);
            }

            // This line is also reached when Actuator is null, because both is-checks return false
            // for null.
            throw new NotSupportedException();
        }
    }
}
