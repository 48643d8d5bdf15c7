/*
 * Document that wraps the firmware update view for one actuator. The inner view model is created
 * from the same actuator view model and is disposed with this document through
 * CompositeDisposable.
 */
using System.Reactive.Disposables.Fluent;
using System.Reactive.Disposables;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Service
{
    public class FirmwareUpdateDocViewModel : ActuatorDocumentViewModelBase
    {
        public FirmwareUpdateViewModel FirmwareUpdateViewModel { get; }

        public FirmwareUpdateDocViewModel(ActuatorViewModel actuatorViewModel) : base(actuatorViewModel)
        {
            FirmwareUpdateViewModel = new FirmwareUpdateViewModel(actuatorViewModel);
            FirmwareUpdateViewModel.DisposeWith(CompositeDisposable);
        }
    }
}
