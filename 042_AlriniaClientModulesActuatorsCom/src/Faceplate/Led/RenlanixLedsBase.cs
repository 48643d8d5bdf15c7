/*
 * Abstract base for LED groups that combines MonitoringBase with IActuatorLeds; subclasses supply
 * the Leds list, and Dispose does nothing.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led
{
    public abstract class RenlanixLedsBase : MonitoringBase,IActuatorLeds
    {
        public abstract IReadOnlyList<IActuatorLed> Leds { get; }

        public void Dispose()
        {
        }
    }
}
