using System;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.TrippingTorques
{
    /// <summary>
    /// Tripping torques of an actuator (open and close direction) with their limits, shown in the
    /// device's torque unit.
    /// </summary>
    public interface ITrippingTorqueService
    {
        IObservable<TorqueUnit> Unit { get; }

        IObservable<bool> CanWriteTrippingTorqueOpen { get; }

        IObservable<bool> CanWriteTrippingTorqueClose { get; }

        IObservable<decimal?> CurrentTrippingTorqueOpen { get; }

        IObservable<decimal?> MinTrippingTorqueOpen { get; }

        IObservable<decimal?> MaxTrippingTorqueOpen { get; }

        IObservable<decimal?> CurrentTrippingTorqueClose { get; }

        IObservable<decimal?> MinTrippingTorqueClose { get; }

        IObservable<decimal?> MaxTrippingTorqueClose { get; }

        Task<bool> SetTrippingTorqueOpenAsync(decimal torque, TorqueUnit unit);

        Task<bool> SetTrippingTorqueCloseAsync(decimal torque, TorqueUnit unit);
    }
}
