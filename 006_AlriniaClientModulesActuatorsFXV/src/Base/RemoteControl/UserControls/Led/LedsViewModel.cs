/*
 * Keeps a collection of LedViewModel items in step with the current actuator. Each actuator
 * emitted by the subject is observed on the main-thread scheduler, and it causes all existing
 * items to be disposed and replaced with one per LED on the actuator's faceplate. The class also
 * combines the items' initialization into an overall flag and a busy flag, and disposes the items
 * together with itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Windows.Media;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Led
{
    public class LedsViewModel : DisposableReactiveObject
    {
      
        private IObservable<bool> _initializedObservable;

        private IObservable<bool> _isBusyObservable;
        protected readonly ObservableAsPropertyHelper<bool> _isBusy;
        public ObservableCollection<LedViewModel> Leds { get; }


        public LedsViewModel(BehaviorSubjectEx<IActuator> actuatorObs, List<Geometry> ledGeometriesList)
        {
            Leds = new ObservableCollection<LedViewModel>();
        
            // Existing items are disposed before Clear so their subscriptions to the previous
            // actuator's LEDs stop. Do with an empty Subscribe runs this as a side effect, and
            // that subscription is tied to CompositeDisposable.
            actuatorObs.GetSubject().ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler).Do(x =>
            {
                foreach (var led in Leds)
                {
                    led.Dispose();
                }
                Leds.Clear();
                for (int i = 0; i < x.Faceplate.ActuatorLEDs.Leds.Count; i++)
                {
                    var actuatorLedsLed = x.Faceplate.ActuatorLEDs.Leds[i];
                    // Geometries pair with LEDs by index; with 3 LEDs and 2 geometries the third
                    // LED gets a null LedIconGeometry.
                    var geometryForLed = ledGeometriesList.ElementAtOrDefault(i);

                    Leds.Add(new LedViewModel(actuatorLedsLed) { LedIconGeometry =   geometryForLed  });
                }
                
            }).Subscribe().DisposeWith(CompositeDisposable);

            // True only when each item in Leds has most recently produced true from its
            // InitializedObservable.
            InitializedObservable = Leds.Select(x => x.InitializedObservable).CombineLatest(leds => leds.All(initialized => initialized)).ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);
            IsBusyObservable = Observable.Return(true).Merge(InitializedObservable.Select(x => !x)).ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);
            // The initial value false is what IsBusy reads before the first busy value arrives;
            // Return(true) then switches it to true.
            _isBusy = IsBusyObservable.ToProperty(this, nameof(IsBusy), false).DisposeWith(CompositeDisposable);
        }

        /// <summary>
        /// Items are disposed here because Leds holds them outside CompositeDisposable.
        /// </summary>
        protected override void DisposeImpl()
        {
            foreach (var led in Leds)
            {
                led.Dispose();
            }

            base.DisposeImpl();
        }

        public IObservable<bool> InitializedObservable
        {
            get => _initializedObservable;
            set
            {
                if (Equals(_initializedObservable, value)) return;
                _initializedObservable = value;
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> IsBusyObservable
        {
            get => _isBusyObservable;
            set
            {
                if (Equals(_isBusyObservable, value)) return;
                _isBusyObservable = value;
                this.RaisePropertyChanged();
            }
        }

        public bool IsBusy => _isBusy.Value;

        private string _busyMessage;
        public string BusyMessage
        {
            get => _busyMessage;
            set
            {
                if (string.Equals(_busyMessage, value, StringComparison.Ordinal)) return;
                _busyMessage = value;
                this.RaisePropertyChanged();
            }
        }
    }
}
