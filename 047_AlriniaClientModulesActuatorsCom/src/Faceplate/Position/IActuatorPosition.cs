using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position
{
    /// <summary>
    /// Position part of the faceplate. It is started and stopped with the faceplate (Init,
    /// Uninit) and disposed with it.
    /// </summary>
    public interface IActuatorPosition : IMonitorable, IDisposable
    {
    }
}
