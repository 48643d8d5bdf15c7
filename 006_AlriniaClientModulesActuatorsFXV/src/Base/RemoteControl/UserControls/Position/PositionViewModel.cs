using System;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Position
{
    /// <summary>
    /// Follows the position faceplate of whichever actuator actuatorObs currently holds. The
    /// position part has nothing to wait for, so it is never busy.
    /// </summary>
    public class PositionViewModel : DisposableReactiveObject, IBusy
    {
        private readonly ObservableAsPropertyHelper<IActuatorPosition> _position;
        private readonly ObservableAsPropertyHelper<bool> _isBusy;
        private string _busyMessage;

        public PositionViewModel(BehaviorSubjectEx<IActuator> actuatorObs)
        {
            _position = actuatorObs.GetSubject(".ctor")
                .Select(x => x?.Faceplate.Position)
                .ToProperty(this, nameof(Position))
                .DisposeWith(CompositeDisposable);

            IsBusyObservable = Observable.Return(false);
            _isBusy = IsBusyObservable.ToProperty(this, nameof(IsBusy), false).DisposeWith(CompositeDisposable);
        }

        public IActuatorPosition Position => _position.Value;

        public IObservable<bool> IsBusyObservable { get; }

        public bool IsBusy => _isBusy.Value;

        public string BusyMessage
        {
            get => _busyMessage;
            set => this.RaiseAndSetIfChanged(ref _busyMessage, value);
        }
    }
}
