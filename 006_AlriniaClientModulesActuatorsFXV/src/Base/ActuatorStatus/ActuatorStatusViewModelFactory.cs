/*
 * Picks the status view model for an actuator by matching the runtime type of the object read from
 * its actuator subject. Each supported actuator family gets an LED geometry built from that same
 * object, paired with the status view model for that family. Any other type fails with
 * NotImplementedException, so adding a family means adding a case here.
 */
using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.ActuatorStatus;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Led;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ActuatorStatus;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Seven.ActuatorStatus;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorStatus
{
    public class ActuatorStatusViewModelFactory
    {
        public static ActuatorStatusViewModelBase Create(ActuatorViewModel actuatorViewModel)
        {
            ActuatorStatusViewModelBase item;
            // The cases are tested from top to bottom, so an object that matches more than one
            // pattern takes the first matching case.
            switch (actuatorViewModel.ActuatorSubject.GetSubject("Create").Value)
            {
                case AlriniaActuatorBase _:
                {
                    var ledGeometry = LedGeometryFactory.Create(actuatorViewModel.ActuatorSubject.GetSubject("Create").Value);
                    item = new ActuatorStatusViewModelRenlanix(actuatorViewModel, ledGeometry);
                    break;
                }

                case ImaticActuator _:
                {
                    var ledGeometry = LedGeometryFactory.Create(actuatorViewModel.ActuatorSubject.GetSubject("Create").Value);
                    item = new ActuatorStatusViewModelImatic(actuatorViewModel, ledGeometry);
                    break;
                }

                case SevenActuator _:
                {
                    var ledGeometry = LedGeometryFactory.Create(actuatorViewModel.ActuatorSubject.GetSubject("Create").Value);
                    item = new ActuatorStatusViewModelSeven(actuatorViewModel, ledGeometry);
                    break;
                }

                // The message includes the runtime type name, so an unsupported actuator can be
                // identified from the exception alone.
                default:
                    throw new NotImplementedException($"ActuatorStatusViewModel not implemented for actuator of type {actuatorViewModel.ActuatorSubject.GetSubject("Create").Value.GetType()}");
            }
            return item;
        }
    }
}
