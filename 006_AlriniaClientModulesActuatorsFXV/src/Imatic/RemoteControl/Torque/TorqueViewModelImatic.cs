/*
 * Gives the Imatic torque display a fixed unit, an initialized flag and a busy flag. It counts as
 * initialized when the current torque and both tripping torques of the current actuator have
 * values. The busy flag is the inverse of that and starts as busy before any torque data arrives.
 */
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Torque;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.RemoteControl.Torque
{
  public class TorqueViewModelImatic : TorqueViewModelBase
  {
    public TorqueViewModelImatic(BehaviorSubjectEx<IActuator> actuatorObs) : base(actuatorObs)
    {
      // Emits "Nm" once to each subscriber and never completes, so the unit stays constant.
      _currentTorqueUnit = Observable
                          .Create<string>(x =>
                           {
                             x.OnNext("Nm");
                             return Disposable.Empty;
                           })
                          .ToProperty(this, nameof(CurrentTorqueUnit))
                          .DisposeWith(CompositeDisposable);
      // Switch tracks the torque streams of whichever actuator the subject holds. For example,
      // torque 12 with a null close tripping value and open tripping 30 gives false until the
      // close value arrives.
      InitializedObservable = CurrentTorqueObservable
                             .CombineLatest(
                              Observable.Switch(actuatorObs.GetSubject(".ctor").Select(x => x.Faceplate.Torque.TrippingTorqueClose)),
                              Observable.Switch(actuatorObs.GetSubject(".ctor").Select(x => x.Faceplate.Torque.TrippingTorqueOpen)),
                              (currentTorque, trippingTorqueClose, trippingTorqueOpen) =>
                              {
                                if (currentTorque.HasValue && trippingTorqueClose.HasValue && trippingTorqueOpen.HasValue)
                                {
                                  return true;
                                }

                                return false;
                              })
                             .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);
      // Return(true) makes IsBusy true at once, because InitializedObservable emits nothing until
      // all three sources have produced a value.
      IsBusyObservable = Observable.Merge(Observable.Return(true), InitializedObservable.Select(x => !x))
                                   .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);
      _isBusy = IsBusyObservable
               .ToProperty(this, nameof(IsBusy))
               .DisposeWith(CompositeDisposable);
    }
  }
}
