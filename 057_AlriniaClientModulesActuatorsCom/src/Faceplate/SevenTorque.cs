/*
 * Exposes the facade's torque data objects as observable streams for a faceplate. The signed
 * current torque is split into an open stream and a close stream. Tripping values pass through
 * unchanged, and their minima are constant zero. Availability is constant true and the unit label
 * is an empty string.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Torque;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Faceplate {
  public class SevenTorque : IActuatorTorque, IMonitorable {
    public IObservable<bool> Available { get; } = Observable.Return(true);

    public IObservable<bool> ShouldBeAvailable { get; } = Observable.Return(true);

    public IObservable<string> TorqueUnitLabel { get; } = Observable.Return(string.Empty);

    public SevenTorque(SevenDataDefinitionFacade facade) {
      // Split by sign: a reading of 12 gives open 12 and close 0, while -8 gives open 0 and close
      // -8. A null reading fails both lifted comparisons, so both streams yield 0.
      CurrentTorqueOpen = facade.CurrentTorque.Value.ValueObs.GetSubject(".ctor")
        .Select(x => x > 0 ? x : 0.0M);
      CurrentTorqueClose = facade.CurrentTorque.Value.ValueObs.GetSubject(".ctor")
        .Select(x => x < 0 ? x : 0.0M);
      TrippingTorqueOpen = facade.TrippingTorqueOpen.Value.ValueObs.GetSubject(".ctor");
      TrippingTorqueClose = facade.TrippingTorqueClose.Value.ValueObs.GetSubject(".ctor");
      // Both maximum streams read TrippingTorqueMax, so open and close share one upper bound.
      TrippingTorqueCloseMax = facade.TrippingTorqueMax.Value.ValueObs.GetSubject(".ctor");
      TrippingTorqueOpenMax = facade.TrippingTorqueMax.Value.ValueObs.GetSubject(".ctor");
    }

    public IObservable<decimal?> CurrentTorqueOpen { get; }

    public IObservable<decimal?> CurrentTorqueClose { get; }

    public IObservable<decimal?> TrippingTorqueClose { get; }

    public IObservable<decimal?> TrippingTorqueCloseMax { get; }

    /// <summary>
    /// Constant zero that emits once and completes.
    /// </summary>
    public IObservable<decimal?> TrippingTorqueCloseMin { get; } = Observable.Return<decimal?>(0.0M);

    public IObservable<decimal?> TrippingTorqueOpen { get; }

    public IObservable<decimal?> TrippingTorqueOpenMax { get; }

    public IObservable<decimal?> TrippingTorqueOpenMin { get; } = Observable.Return<decimal?>(0.0M);

    public Task<bool> WriteTrippingTorqueCloseAsync(int value) {
      throw new NotImplementedException();
    }

    public Task<bool> WriteTrippingTorqueOpenAsync(int value) {
      throw new NotImplementedException();
    }

    public async Task Init() { }

    public async Task Uninit() { }

    public void Dispose() { }
  }
}
