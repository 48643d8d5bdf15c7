/*
 * Document that wraps an event view for one actuator. The inner view model is built from the same
 * actuator view model and is disposed together with this document through CompositeDisposable.
 */
using System.Reactive.Disposables.Fluent;
using System.Reactive.Disposables;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.EventView;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.EventView
{
    public class EventViewDocViewModel : ActuatorDocumentViewModelBase
    {
        public EventViewViewModel EventViewViewModel { get; }

        public EventViewDocViewModel(ActuatorViewModel actuatorViewModel) : base(actuatorViewModel)
        {
            EventViewViewModel = new EventViewViewModel(actuatorViewModel);
            EventViewViewModel.DisposeWith(CompositeDisposable);
        }
    }
}
