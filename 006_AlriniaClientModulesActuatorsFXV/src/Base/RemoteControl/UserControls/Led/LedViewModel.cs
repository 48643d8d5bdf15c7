/*
 * Exposes one actuator LED's state, colour and localized description as bindable properties for a
 * busy-aware control. Each source stream from the IActuatorLed is moved onto the main-thread
 * scheduler and turned into a property whose subscription is disposed with CompositeDisposable.
 * The active state, colour and tooltip streams are also combined into an initialization stream.
 * That stream drives IsBusy, so the control stays busy until the LED has reported enough to
 * display.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Led
{
    public class LedViewModel : DisposableReactiveObject, IBusy
    {
        public IActuatorLed ActuatorLed { get; }
        
        private readonly ObservableAsPropertyHelper<bool?> _activeObservableAsPropertyHelper;
        private readonly ObservableAsPropertyHelper<Color?> _onColorObservableAsPropertyHelper;
        private readonly ObservableAsPropertyHelper<string> _toolTipObservableAsPropertyHelper;
        private Geometry _ledIconGeometry;

      

        public LedViewModel(IActuatorLed actuatorLed)
        {
            ActuatorLed = actuatorLed;
             
            // Values arrive on whatever thread the LED publishes on, so they are marshalled to the
            // main thread before the property raises change notifications.
            _activeObservableAsPropertyHelper = ActuatorLed.Active
                   .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler).ToProperty(this, nameof(Active)).DisposeWith(CompositeDisposable);

            // Each reported colour passes through LedBrushFactory.Create before it is exposed as
            // OnColor.
            _onColorObservableAsPropertyHelper = ActuatorLed.Color
                  .Select(LedBrushFactory.Create)
                  .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler).ToProperty(this, nameof(OnColor)).DisposeWith(CompositeDisposable);

            // Pairing the text id with language changes re-emits the same id on every language
            // switch, so the tooltip is looked up again in the new language. Nothing is emitted
            // until both streams have produced a value.
            var textObservable = ActuatorLed.DescriptionTextId.CombineLatest(LocalizationService.Instance.WhenLanguageChanged(), (textId, _) => textId)
                   .Select(textId => LocalizationService.Instance.GetText(textId))
                   .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler);

            _toolTipObservableAsPropertyHelper = textObservable.ToProperty(this, nameof(ToolTip)).DisposeWith(CompositeDisposable);

            // A light counts as initialized once its colour has been reported, with a known state and a
            // non-empty tooltip; Off is a valid colour.
            InitializedObservable = ActuatorLed.Active.CombineLatest(ActuatorLed.Color, textObservable, (active, color, toolTip) => active != null && !string.IsNullOrEmpty(toolTip));

            // The leading true keeps IsBusy true before any LED data arrives. After that it is the
            // inverse of initialization: Active null gives busy true, while Active false with
            // tooltip "Open" gives busy false. This is built from the InitializedObservable
            // assigned just above, so later assignments to that property do not change it.
            IsBusyObservable = Observable.Return(true).Merge(InitializedObservable.Select(x => !x)).ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler); 
            _isBusy = IsBusyObservable.ToProperty(this, nameof(IsBusy)).DisposeWith(CompositeDisposable);
        }

        public async Task Init()
        {
            
        }
      

        public bool? Active => _activeObservableAsPropertyHelper.Value;

        public Color? OnColor => _onColorObservableAsPropertyHelper.Value;

        public string ToolTip => _toolTipObservableAsPropertyHelper.Value;

        /// <summary>
        /// Not derived from the LED; callers assign it directly.
        /// </summary>
        public Geometry LedIconGeometry
        {
            get => _ledIconGeometry;
            set
            {
                if (Equals(_ledIconGeometry, value)) return;
                this.RaiseAndSetIfChanged(ref _ledIconGeometry, value);
                this.RaisePropertyChanged();
            }
        }

        private IObservable<bool> _initializedObservable;

        /// <summary>
        /// The setter notifies only when a different instance is assigned.
        /// </summary>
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

        private IObservable<bool> _isBusyObservable;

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

        private readonly ObservableAsPropertyHelper<bool> _isBusy;
        /// <summary>
        /// IsBusyObservable already delivers on the main thread, so no further ObserveOn is applied
        /// here.
        /// </summary>
        public bool IsBusy => _isBusy.Value;

        private string _busyMessage;
        /// <summary>
        /// Not assigned within this class; the ordinal comparison suppresses notifications for
        /// identical text.
        /// </summary>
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
