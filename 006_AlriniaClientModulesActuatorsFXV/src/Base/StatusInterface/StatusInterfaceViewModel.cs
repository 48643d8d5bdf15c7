using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.StatusInterface
{
    /// <summary>
    /// Shows the status interface (input and output image) of the actuator held by the actuator
    /// view model; it follows the service of whichever actuator is current.
    /// </summary>
    public class StatusInterfaceViewModel : DisposableReactiveObject
    {
        private readonly ObservableAsPropertyHelper<IStatusInterfaceService> _statusInterfaceService;

        public StatusInterfaceViewModel(ActuatorViewModel actuatorViewModel)
        {
            ActuatorViewModel = actuatorViewModel;
            _statusInterfaceService = actuatorViewModel.StatusInterfaceServiceObs
                .ToProperty(this, nameof(StatusInterfaceService))
                .DisposeWith(CompositeDisposable);
        }

        public ActuatorViewModel ActuatorViewModel { get; }

        public IStatusInterfaceService StatusInterfaceService => _statusInterfaceService.Value;

        public IStatusInterface Input => StatusInterfaceService?.Input;

        public IStatusInterface Output => StatusInterfaceService?.Output;
    }
}
