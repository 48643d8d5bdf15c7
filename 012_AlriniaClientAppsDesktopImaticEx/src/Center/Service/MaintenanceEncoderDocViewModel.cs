/*
 * Document that wraps the encoder maintenance view for one actuator. The inner view model is
 * created from the same actuator view model and is disposed together with this document through
 * CompositeDisposable.
 */
using System.Reactive.Disposables.Fluent;
using System.Reactive.Disposables;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.MaintenanceEncoder;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Service
{
    public class MaintenanceEncoderDocViewModel : ActuatorDocumentViewModelBase
    {
        public MaintenanceEncoderViewModel MaintenanceEncoderViewModel { get; }

        public MaintenanceEncoderDocViewModel(ActuatorViewModel actuatorViewModel) : base(actuatorViewModel)
        {
            MaintenanceEncoderViewModel = new MaintenanceEncoderViewModel(actuatorViewModel);
            MaintenanceEncoderViewModel.DisposeWith(CompositeDisposable);
        }
    }
}
