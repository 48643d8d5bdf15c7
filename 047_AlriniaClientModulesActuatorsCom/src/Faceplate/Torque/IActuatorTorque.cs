using System;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Torque
{
    /// <summary>
    /// Torque part of the faceplate. A null value means the torque is not known (yet).
    /// </summary>
    public interface IActuatorTorque : IMonitorable, IDisposable
    {
        IObservable<decimal?> CurrentTorqueOpen { get; }

        IObservable<decimal?> CurrentTorqueClose { get; }

        IObservable<decimal?> TrippingTorqueOpen { get; }

        IObservable<decimal?> TrippingTorqueClose { get; }

        IObservable<decimal?> TrippingTorqueOpenMax { get; }

        IObservable<decimal?> TrippingTorqueCloseMax { get; }
    }
}
