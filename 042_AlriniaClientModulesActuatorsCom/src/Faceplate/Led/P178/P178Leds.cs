/*
 * Supplies an LED set with no LEDs. Leds is always empty, Init and Uninit complete at once, and
 * Dispose does nothing, so callers have nothing to iterate for this variant.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P178
{
    public class P178Leds : IActuatorLeds
    {
        public IReadOnlyList<IActuatorLed> Leds { get; } = new List<IActuatorLed>{};

        public Task Init()
        {
            return Task.CompletedTask;
        }

        public Task Uninit()
        {
            return Task.CompletedTask;
        }

        public void Dispose()
        {
        }
    }
}
