/*
 * Publishes one actuator's torque readings and limits as read-only bindable properties that follow
 * whichever actuator the given BehaviorSubjectEx currently holds. For each value, Switch
 * subscribes to the torque stream of the newest actuator and drops the stream of the previous one.
 * Values are then moved to the main-thread scheduler and turned into properties with ToProperty.
 * Every subscription made in the constructor is disposed with CompositeDisposable. The separate
 * close and open current torques are also merged into one current-torque value.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Torque
{
    public class TorqueViewModelBase : DisposableReactiveObject, IBusy
    {
        public static string NotAvailable = "n/a";

        /// <summary>
        /// Multiplier that turns the tripping maxima into the displayed maxima: a
        /// TrippingTorqueCloseMax of 50 gives a TorqueCloseMax of 60. A null maximum stays null
        /// because lifted decimal multiplication yields null.
        /// </summary>
        private static readonly decimal TorqueOverflowFactor = 1.2M;

        /// <summary>
        /// Assigned once in the constructor. Because _currentTorque captures this stream at
        /// construction, assigning a new stream later changes only this property and not
        /// CurrentTorque.
        /// </summary>
        [Reactive] public IObservable<decimal?> CurrentTorqueObservable { get; protected set; }

        private readonly ObservableAsPropertyHelper<decimal?> _currentTorque;
        public decimal? CurrentTorque
        {
            get { return _currentTorque.Value; }
        }

        private readonly ObservableAsPropertyHelper<decimal?> _currentTorqueClose;
        public decimal? CurrentTorqueClose
        {
            get { return _currentTorqueClose.Value; }
        }

        private readonly ObservableAsPropertyHelper<decimal?> _currentTorqueOpen;
        public decimal? CurrentTorqueOpen
        {
            get { return _currentTorqueOpen.Value; }
        }

        private readonly ObservableAsPropertyHelper<decimal?> _trippingTorqueClose;
        public decimal? TrippingTorqueClose
        {
            get { return _trippingTorqueClose.Value; }
        }

        private readonly ObservableAsPropertyHelper<decimal?> _trippingTorqueOpen;
        public decimal? TrippingTorqueOpen
        {
            get { return _trippingTorqueOpen.Value; }
        }

        private readonly ObservableAsPropertyHelper<decimal?> _torqueCloseMax;
        public decimal? TorqueCloseMax
        {
            get { return _torqueCloseMax.Value; }
        }

        private readonly ObservableAsPropertyHelper<decimal?> _torqueOpenMax;
        public decimal? TorqueOpenMax
        {
            get { return _torqueOpenMax.Value; }
        }

        /// <summary>
        /// Not assigned in this class, so a derived type has to set it before CurrentTorqueUnit is
        /// read; otherwise the getter dereferences null.
        /// </summary>
        protected ObservableAsPropertyHelper<string> _currentTorqueUnit;
        public string CurrentTorqueUnit
        {
            get { return _currentTorqueUnit.Value; }
        }

        /// <summary>
        /// Neither this nor InitializedObservable is read in this class.
        /// </summary>
        [Reactive] public IObservable<bool> IsBusyObservable { get; set; }

        [Reactive] public IObservable<bool> InitializedObservable { get; set; }

        /// <summary>
        /// Like _currentTorqueUnit, this is left for a derived type to assign; IsBusy throws a
        /// NullReferenceException until it is set.
        /// </summary>
        protected ObservableAsPropertyHelper<bool> _isBusy;
        public bool IsBusy
        {
            get => _isBusy.Value;
        }

        private string _busyMessage;
        public string BusyMessage
        {
            get => _busyMessage;
            set => this.RaiseAndSetIfChanged(ref _busyMessage, value);
        }

        public TorqueViewModelBase(
            BehaviorSubjectEx<IActuator> actuatorObs)
        {
            // Each property calls GetSubject separately and gets its own subscription. Switch
            // makes a new actuator replace the old one's torque stream rather than interleave with
            // it.
            _torqueCloseMax = Observable.Switch(actuatorObs.GetSubject(".ctor")
                .Select(x => x.Faceplate.Torque.TrippingTorqueCloseMax))
                .Select(x => x * TorqueOverflowFactor)
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, nameof(TorqueCloseMax))
                .DisposeWith(CompositeDisposable);

            _trippingTorqueClose = Observable.Switch(actuatorObs.GetSubject(".ctor")
                .Select(x => x.Faceplate.Torque.TrippingTorqueClose))
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, nameof(TrippingTorqueClose))
                .DisposeWith(CompositeDisposable);

            _torqueOpenMax = Observable.Switch(actuatorObs.GetSubject(".ctor")
                .Select(x => x.Faceplate.Torque.TrippingTorqueOpenMax))
                .Select(x => x * TorqueOverflowFactor)
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, nameof(TorqueOpenMax))
                .DisposeWith(CompositeDisposable);

            _trippingTorqueOpen = Observable.Switch(actuatorObs.GetSubject(".ctor")
                .Select(x => x.Faceplate.Torque.TrippingTorqueOpen))
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, nameof(TrippingTorqueOpen))
                .DisposeWith(CompositeDisposable);

            _currentTorqueClose = Observable.Switch(actuatorObs.GetSubject(".ctor")
                .Select(x => x.Faceplate.Torque.CurrentTorqueClose))
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, nameof(CurrentTorqueClose))
                .DisposeWith(CompositeDisposable);

            _currentTorqueOpen = Observable.Switch(actuatorObs.GetSubject(".ctor")
                .Select(x => x.Faceplate.Torque.CurrentTorqueOpen))
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, nameof(CurrentTorqueOpen))
                .DisposeWith(CompositeDisposable);


            // Collapses the two directional readings into one, and emits only after both streams
            // have produced a value. Examples: close 30 and open 0 give 30; close null and open 12
            // give 12; both null give null; both positive give null. Any other mix of zero,
            // negative or null, such as close 0 with open null or close -5 with open null, gives
            // 0.
            CurrentTorqueObservable = Observable.CombineLatest(
                    Observable.Switch(actuatorObs.GetSubject(".ctor")
                        .Select(x => x.Faceplate.Torque.CurrentTorqueClose)),
                    Observable.Switch(actuatorObs.GetSubject(".ctor")
                        .Select(x => x.Faceplate.Torque.CurrentTorqueOpen)),
                    (tClose, tOpen) => tClose == null && tOpen == null ? null
                        : tClose is > 0 && tOpen is <= 0 or null ? tClose :
                        tOpen is > 0 && tClose is <= 0 or null ? tOpen :
                        tOpen is > 0 && tClose is > 0 ? null : 0)
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);

            // Backs CurrentTorque, so the property holds the merged value from the stream built
            // above, including its null and zero cases.
            _currentTorque = CurrentTorqueObservable
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .ToProperty(this, nameof(CurrentTorque))
                .DisposeWith(CompositeDisposable);
        }
    }
}
