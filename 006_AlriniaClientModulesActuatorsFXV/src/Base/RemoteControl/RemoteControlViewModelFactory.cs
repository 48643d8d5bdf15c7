/*
 * Picks the remote control view model for an actuator from the runtime type of the subject's
 * current value, and passes it the subject and the LED geometries built for that actuator.
 */
using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.RemoteControl;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Led;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.RemoteControl;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Seven.RemoteControl;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl
{
    public class RemoteControlViewModelFactory
    {
        /// <summary>
        /// The checks run in order and the first match wins; the type is read only once, so a later
        /// actuator of another type in the same subject does not change the chosen view model.
        /// </summary>
        public static RemoteControlViewModelBase Create(BehaviorSubjectEx<IActuator> actuatorObs)
        {
            if (actuatorObs.GetSubject().Value is AlriniaActuatorBase)
            {
                return new RemoteControlViewModelRenlanix(actuatorObs, LedGeometryFactory.Create(actuatorObs.GetSubject().Value));
            }

            if (actuatorObs.GetSubject().Value is ImaticActuator)
            {
                return new RemoteControlViewModelImatic(actuatorObs, LedGeometryFactory.Create(actuatorObs.GetSubject().Value));
            }

            if (actuatorObs.GetSubject().Value is SevenActuator)
            {
                return new RemoteControlViewModelSeven(actuatorObs, LedGeometryFactory.Create(actuatorObs.GetSubject().Value));
            }

            // Reached for a null value or an unlisted type; with a null value the type part of the
            // message is empty.
            throw new InvalidOperationException($"Not supported actuator type {actuatorObs.GetSubject().Value?.GetType()}");
        }
    }
}
