using System.Reactive.Disposables.Fluent;
using System.Reactive.Disposables;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.StatusInterface;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.StatusInterface
{
    public class StatusInterfaceDocViewModel : ActuatorDocumentViewModelBase
    {
        public StatusInterfaceViewModel StatusInterfaceViewModel { get; }

        public StatusInterfaceDocViewModel(ActuatorViewModel actuatorViewModel) : base(actuatorViewModel)
        {
            // The factory throws for unsupported actuators. The created view model is disposed
            // with this document.
            StatusInterfaceViewModel = StatusInterfaceViewModelFactory.Create(actuatorViewModel);
            StatusInterfaceViewModel.DisposeWith(CompositeDisposable);
        }

        // The ports are read and monitored while the document is open.
        public override async void OnOpened()
        {
            base.OnOpened();
            await StatusInterfaceViewModel.StatusInterfaceService.InitAsync();
        }

        public override async void OnClosed()
        {
            base.OnClosed();
            await StatusInterfaceViewModel.StatusInterfaceService.UnInitAsync();
        }
    }
}
