using System.Threading;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services
{
    /// <summary>
    /// Service run on one actuator: the progress, cancellation and error handling of
    /// ServiceContextOld, plus the actuator the service works on.
    /// </summary>
    public abstract class ActuatorServiceContext : ServiceContextOld
    {
        protected ActuatorServiceContext(IActuator actuator, CancellationToken token)
            : base(token)
        {
            Actuator = actuator;
        }

        public IActuator Actuator { get; }
    }
}
