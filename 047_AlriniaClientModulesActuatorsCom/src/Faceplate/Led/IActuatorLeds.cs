using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led
{
    /// <summary>
    /// The set of LEDs of the faceplate, in display order.
    /// </summary>
    public interface IActuatorLeds : IMonitorable, IDisposable
    {
        IReadOnlyList<IActuatorLed> Leds { get; }
    }
}
