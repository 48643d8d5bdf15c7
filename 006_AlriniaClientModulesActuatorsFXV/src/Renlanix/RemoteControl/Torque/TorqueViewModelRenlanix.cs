/*
 * Extends the torque view model for actuators whose tripping-torque service reports a unit. It
 * builds three things: a localized display string for that unit, an initialized flag that needs
 * the current torque, a valid unit and both tripping torques, and a busy flag that starts true and
 * then follows the inverse of initialized. Each actuator-based source uses Switch, so only values
 * from the most recently emitted actuator reach the properties.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.TrippingTorques;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Torque;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.RemoteControl.Torque
{
    public class TorqueViewModelRenlanix : TorqueViewModelBase
    {
        public TorqueViewModelRenlanix(BehaviorSubjectEx<IActuator> actuatorObs) : base(actuatorObs)
        {
            // Switch drops the previous actuator's unit stream as soon as a new actuator arrives,
            // so a stale unit cannot overwrite the current one.
            _currentTorqueUnit = Observable.Switch(actuatorObs.GetSubject().Select(x => (x as AlriniaActuatorBase)?.TrippingTorqueService.Unit))
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .Select(torqueUnit =>
                {
                    // Each known unit maps to its own localized technical text key, and Invalid
                    // falls back to NotAvailable.
                    switch (torqueUnit)
                    {
                        case TorqueUnit.Invalid:
                            return NotAvailable;
                        case TorqueUnit.Metric_Nm:
                            return LocalizationService.Instance.GetText("TYP_703", TextType.Technical);
                        case TorqueUnit.Imperial_LB_FT:
                            return LocalizationService.Instance.GetText("TYP_704", TextType.Technical);
                        case TorqueUnit.Imperial_LB_IN:
                            return LocalizationService.Instance.GetText("TYP_705", TextType.Technical);
                        default:
                            // An unlisted enum value throws inside Select, which ends the unit
                            // stream with an error.
                            throw new ArgumentOutOfRangeException(nameof(torqueUnit), torqueUnit, null);
                    }
                })
                .ToProperty(this, x => x.CurrentTorqueUnit).DisposeWith(CompositeDisposable);

            // CombineLatest waits until all four sources have emitted at least once, then
            // re-evaluates whenever any of them changes. For example, torque 12, unit Metric_Nm,
            // close 40 and open null give false.
            InitializedObservable = CurrentTorqueObservable.CombineLatest(
                  Observable.Switch(actuatorObs.GetSubject().Select(x => (x as AlriniaActuatorBase)?.TrippingTorqueService.Unit)),
                  Observable.Switch(actuatorObs.GetSubject().Select(x => x.Faceplate.Torque.TrippingTorqueClose)),
                  Observable.Switch(actuatorObs.GetSubject().Select(x => x.Faceplate.Torque.TrippingTorqueOpen)),
                  (currentTorque, unit, trippingTorqueClose, trippingTorqueOpen) =>
                  {
                      if (currentTorque.HasValue && unit != TorqueUnit.Invalid && trippingTorqueClose.HasValue &&
                          trippingTorqueOpen.HasValue)
                      {
                          return true;
                      }

                      return false;
                  }).ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);

            // Return(true) makes the view busy immediately, before the combination has produced
            // anything. After that, busy is the negation of initialized, so initialized true gives
            // busy false.
            IsBusyObservable = Observable.Return(true).Merge(InitializedObservable.Select(x => !x)).ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);
            _isBusy = IsBusyObservable.ToProperty(this, x => x.IsBusy).DisposeWith(CompositeDisposable);
        }
    }
}
