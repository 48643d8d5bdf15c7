/*
 * Wraps a status-interface view model built for one actuator in a document, starting its service
 * when the document opens and stopping it when it closes. The view model is created once in the
 * constructor and added to the base class's disposable set, so it is disposed with the document.
 */
using System;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Disposables;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.StatusInterface;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.StatusInterface
{
    public class StatusInterfaceDocViewModel : ActuatorDocumentViewModelBase
    {
        public StatusInterfaceViewModel StatusInterfaceViewModel { get; }

        public StatusInterfaceDocViewModel(ActuatorViewModel actuatorViewModel) : base(actuatorViewModel)
        {
            StatusInterfaceViewModel = StatusInterfaceViewModelFactory.Create(actuatorViewModel);
            StatusInterfaceViewModel.DisposeWith(CompositeDisposable);
        }

        // The ports are read and monitored while the document is open; a communication error is
        // logged rather than ending the program.
        public override async void OnOpened()
        {
            // The base hook finishes before the await, so it has already run if initialisation
            // fails.
            base.OnOpened();
            try
            {
                await StatusInterfaceViewModel.StatusInterfaceService.InitAsync();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public override async void OnClosed()
        {
            base.OnClosed();
            try
            {
                // Failures here are logged, matching the open path.
                await StatusInterfaceViewModel.StatusInterfaceService.UnInitAsync();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
